/*
 * Protobuf message recording the user's bundle pack: its bundle id, end time and bundle flags.
 */
using System;
using ProtoBuf;
using Belsavel.Core.Protobuf;

namespace Belsavel.BundlePacks
{
    [ProtoContract]
    [Serializable]
    public class UserBundlePackMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public int bundleId;

        [ProtoMember(2)]
        public long endTime;

        [ProtoMember(3)]
        public int bundleFlags;
    }
}
