/*
 * Wraps one primary-property message and defines value equality on it. This lets tiles serve as
 * dictionary keys, as in the level's tile-attribute map.
 */
using System;

using ProtoBuf;

using Belsavel.Core.Protobuf;


namespace Belsavel.Game
{
	[ProtoContractAttribute()]
	public class AppTileMessage : ProtobufMessage
	{
		public AppTileMessage()
		{
			this.primary = new TilePrimaryPropertyMessage();
		}
		
		/// <summary>
		/// A null source leaves the fresh default primary in place instead of throwing.
		/// </summary>
		public AppTileMessage(AppTileMessage other) : this()
		{
		    if (other != null)
            {
                this.primary = new TilePrimaryPropertyMessage(other.primary);
            }
		}
		
		public override bool Equals(object obj)
		{
            if (obj == null)
            {
                return false;
            }

            var other = obj as AppTileMessage;
            if (other == null)
            {
                return false;
            }

            if (!this.primary.Equals(other.primary))
            {
                return false;
            }

            return true;
        }
		
        /// <summary>
        /// Because the hash starts at zero, multiplying by 397 has no effect. The result equals the
        /// primary's hash, which keeps it consistent with Equals.
        /// </summary>
        public override int GetHashCode()
        {
            int hashCode = 0;
 
            hashCode = (hashCode*397) ^ this.primary.GetHashCode();
 
            return hashCode;
        }

		[ProtoMember(1)]
		public TilePrimaryPropertyMessage primary;
	}

}
