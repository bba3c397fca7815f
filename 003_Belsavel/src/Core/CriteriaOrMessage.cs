/*
 * A protobuf message holding one array of CriterionMessage entries as field 1.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core
{
    [Serializable]
    [ProtoContract]
    public class CriteriaOrMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public CriterionMessage[] criterionMessages;
    }
}
