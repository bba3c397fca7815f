/*
 * Daily bonus notice read from Protobuf: the shared notice data, a bonus count, a bonus amount and
 * an int array.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.DisplayNotice
{
	[Serializable]
	[ProtoContract]
	public class DailyBonusNoticeMessage : ProtobufMessage, INoticeMessage
	{
		[ProtoMember(1)]
		public DisplayNoticeMessage displayNotice;
		[ProtoMember(2)]
		public int dailyBonusCount;
		[ProtoMember(3)]
		public int bonusAmount;
		[ProtoMember(4)]
		public int[] dailyBonusArray;

		public DisplayNoticeMessage DisplayNotice { get { return displayNotice; } }
		/// <summary>
		/// This string is resolved by reflection, so it must match the controller's full type name;
		/// that type lies outside this namespace.
		/// </summary>
		public string ControllerNamespaceAndClassName { get { return "Belsavel.DailyBonus.DailyBonusNoticeViewController"; } }
	}
}
