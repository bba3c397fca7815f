/*
 * A protobuf message of four strings, fields 1 to 4, kept in the fbxDatas list of
 * ProtoProcessedSkinnedFBXData.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core.Editor
{
    [Serializable]
    [ProtoContract]
    public class FBXData : ProtobufMessage
    {
        [ProtoMember(1)]
        public string TransferUVFBX;
        [ProtoMember(2)]
        public string TransferUVAssetPath;
        [ProtoMember(3)]
        public string TransferPrefabAssetPath;
        [ProtoMember(4)]
        public string TransferOriginalFBXPath;
    }
}
