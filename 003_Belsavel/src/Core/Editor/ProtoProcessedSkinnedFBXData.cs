/*
 * A protobuf message wrapping a list of FBXData entries as field 1.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core.Editor
{
    [Serializable]
    [ProtoContract]
    public class ProtoProcessedSkinnedFBXData : ProtobufMessage
    {
        [ProtoMember(1)]
        public List<FBXData> fbxDatas;
    }
}
