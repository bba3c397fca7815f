using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.BundlePacks
{
    [Serializable]
    [ProtoContract]
    public class UserBundlePackOfferCountListMessage : ProtobufList<UserBundlePackOfferCountMessage>
    {
    }
}
