/*
 * A protobuf message with an int id and an array of CriteriaOrMessage entries as field 2.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core
{
    [Serializable]
    [ProtoContract]
    public class CriteriaAndMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public int id;
        [ProtoMember(2)]
        public CriteriaOrMessage[] criteriaOrMessages;
    }
}
