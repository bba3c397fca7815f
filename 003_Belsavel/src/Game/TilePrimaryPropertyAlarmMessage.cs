/*
 * Protobuf message with an alarm's value and maxValue, compared and hashed by both fields.
 */
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Game
{
	[ProtoContract]
	public class TilePrimaryPropertyAlarmMessage: ProtobufMessage
	{
		[ProtoMember(1)]
		public int value;
		[ProtoMember(2)]
		public int maxValue;

		public TilePrimaryPropertyAlarmMessage() {}
		
		public TilePrimaryPropertyAlarmMessage(TilePrimaryPropertyAlarmMessage other)
		{
			value = other.value;
			maxValue = other.maxValue;
		}
		
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			
			TilePrimaryPropertyAlarmMessage message = obj as TilePrimaryPropertyAlarmMessage;
			if (message == null)
				return false;
			
			if (value != message.value)
				return false;
			
			if (maxValue != message.maxValue)
				return false;
			
			return true;
		}
		
		/// <summary>
		/// Folds the fields in order as hash * 397 ^ field. For example, value 3 and maxValue 5
		/// give 3, then 1191 ^ 5 = 1186.
		/// </summary>
		public override int GetHashCode()
		{
			int hash = 0;
			hash = hash * 397 ^ value;
			hash = hash * 397 ^ maxValue;
			return hash;
		}
		
	}
}
