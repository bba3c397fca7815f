/*
 * Protobuf message holding a width and height, with value equality so it can serve as a dictionary
 * key.
 */
using System;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
	[Serializable]
	[ProtoBuf.ProtoContract]
	public class GlassDescriptorMessage : ProtobufMessage
	{
		[ProtoBuf.ProtoMember(1)]
		public int width;
		
		[ProtoBuf.ProtoMember(2)]
		public int height;

		public GlassDescriptorMessage() 
		{
		}

		/// <summary>
		/// Equal exactly when both width and height match.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}

			GlassDescriptorMessage other = obj as GlassDescriptorMessage;
			if (other == null)
			{
				return false;
			}

			if (this.width != other.width)
			{
				return false;
			}
			if (this.height != other.height)
			{
				return false;
			}

			return true;
		}

		public override int GetHashCode()
		{
			int result = 0;
			// Example: width=3, height=2 gives 3, then 3 * 397 = 1191, and 1191 ^ 2 = 1189.
			result = result * 397 ^ this.width;
			result = result * 397 ^ this.height;
			return result;
		}
	}
}
