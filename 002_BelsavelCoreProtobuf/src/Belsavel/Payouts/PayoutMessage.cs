using ProtoBuf;
using ProtocBuilder;
using ZALVEVO.Protobuf.Interfaces;

namespace Belsavel.Payouts
{
	/// <summary>
	/// A representation of a payout, or a prize.
	/// </summary>
	[ProtoContract]
	[MessageInfo(MessageDirection.Bidirectional)]
	[System.CodeDom.Compiler.GeneratedCode("C# port of payout.proto by Alex Sample <alex.sample@mail.example>", "1.0")]
	public class PayoutMessage : Message
	{
		/// <summary>
		/// The ID of the payout.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name = @"PayoutId", DataFormat = DataFormat.TwosComplement)]
		public int payoutId;

		/// <summary>
		/// The weight, or chance of showing, this payout.
		/// </summary>
		[ProtoMember(2, IsRequired = true, Name = @"Weight", DataFormat = DataFormat.TwosComplement)]
		public int weight;

		/// <summary>
		/// A group of rewards to give a player when claiming this payout.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name = @"RewardGroupMessage", DataFormat = DataFormat.Default)]
		public Belsavel.Rewards.RewardGroupMessage rewardGroupMessage;

		/// <summary>
		/// An URL for the image to display in the UI for this payout.
		/// </summary>
		[ProtoMember(4, IsRequired = false, Name = @"DisplayImage", DataFormat = DataFormat.Default)]
		public string displayImage = "";

		/// <summary>
		/// The stringkey for the text to display in the UI for this payout.
		/// </summary>
		[ProtoMember(5, IsRequired = false, Name = @"DisplayTextStringKey", DataFormat = DataFormat.Default)]
		public string displayTextStringKey = "";
	}
}
