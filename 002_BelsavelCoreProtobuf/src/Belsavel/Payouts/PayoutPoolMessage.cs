using ProtoBuf;
using ProtocBuilder;
using ZALVEVO.Protobuf.Interfaces;

namespace Belsavel.Payouts
{
	[ProtoContract]
	[MessageInfo(MessageDirection.Bidirectional)]
	[System.CodeDom.Compiler.GeneratedCode("C# port of payout.proto by Alex Sample <alex.sample@mail.example>", "1.0")]
	public class PayoutPoolMessage : Message
	{
		/// The ID of the payout pool.
		[ProtoMember(1, IsRequired = true, Name = @"PoolId", DataFormat = DataFormat.TwosComplement)]
		public int poolId;

		/// A list of payouts in this pool.
		[ProtoMember(2, IsRequired = false, Name = @"PayoutMessages", DataFormat = DataFormat.Default)]
		public Belsavel.Payouts.PayoutMessage[] payoutMessages;
	}
}
