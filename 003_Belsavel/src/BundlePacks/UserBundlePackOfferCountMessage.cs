/*
 * Protobuf message pairing a bundle id (field 1) with an offer count (field 2); the id-only
 * constructor leaves the count at zero.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.BundlePacks
{
    [Serializable]
    [ProtoContract]
    public class UserBundlePackOfferCountMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public int bundleId;
        [ProtoMember(2)]
        public int offerCount;

        public UserBundlePackOfferCountMessage() {}

        public UserBundlePackOfferCountMessage(int bundleId) : this()
        {
            this.bundleId = bundleId;
        }
    }
}
