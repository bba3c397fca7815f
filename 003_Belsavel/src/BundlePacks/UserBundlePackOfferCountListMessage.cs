/*
 * Protobuf list of per-bundle offer counts, each a UserBundlePackOfferCountMessage.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.BundlePacks
{
    [Serializable]
    [ProtoContractTemplate]
    public class UserBundlePackOfferCountListMessage : ProtobufList<UserBundlePackOfferCountMessage>
    {
    }
}
