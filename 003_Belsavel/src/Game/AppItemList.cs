/*
 * Declares the catalog type for purchasable app items and the protobuf message for one item. The
 * message wraps a shared base item with a bonus type and amount, two prices and a description, and
 * exposes the wrapped item through IItemMessage.
 */
using Belsavel.Items;
using System;

namespace Belsavel.Game {
	public class AppItemList : BaseItemList<AppItemMessage, AppItemList> {
		public AppItemList() {
		}
	}

	[Serializable, ProtoBuf.ProtoContract]
	public class AppItemMessage : Core.Protobuf.ProtobufMessage, IItemMessage {
		[ProtoBuf.ProtoMember(1)]
		public Belsavel.Items.ItemMessage baseItem;

		[ProtoBuf.ProtoMember (2)]
		public BonusType bonusType;

		[ProtoBuf.ProtoMember (3)]
		public float bonusAmount;

		[ProtoBuf.ProtoMember (4)]
		public int cost;

		/// <summary>
		/// The price ItemManager charges, in favor points; cost is not read by the shown purchase
		/// code.
		/// </summary>
		[ProtoBuf.ProtoMember (5)]
		public int favorCost;

		[ProtoBuf.ProtoMember (6)]
		public string description;

		public ItemMessage BaseItem {
			get {
				return this.baseItem;
			}
		}
	}
}
