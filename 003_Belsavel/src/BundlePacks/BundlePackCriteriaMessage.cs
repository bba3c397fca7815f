/*
 * Protobuf message carrying a bundle pack's criteria: payer and non-payer flags, previous purchase
 * ids, seconds since the last purchase and offer count requirements.
 */
using System;
using ProtoBuf;
using Belsavel.Core.Protobuf;

namespace Belsavel.BundlePacks
{
    [ProtoContract]
    [Serializable]
    public class BundlePackCriteriaMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public bool NonPayer;

        [ProtoMember(2)]
        public bool Payer;

        [ProtoMember(3)]
        public int[] previousPurchaseIds;

        [ProtoMember(4)]
        public int numberOfSecondsSinceLastPurchase;


        [ProtoMember(5)]
        public IntToIntDictionaryMessage offerCountRequirements;
    }
}
