/*
 * Protobuf message grouping the user's bundle pack state, the dictionary of bundle packs and a
 * repeatable bundle pack no-payment cooldown value.
 */
using System;
using ProtoBuf;
using Belsavel.Core.Protobuf;

namespace Belsavel.BundlePacks
{
    [ProtoContract]
    [Serializable]
    public class BundlePacksInfoMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public UserBundlePackMessage userBundlePack;

        [ProtoMember(2)]
        public BundlePacksDictionaryMessage bundlePacks;

        [ProtoMember(3)]
        public int repeatableBundlePackNoPaymentCooldown;
    }
}
