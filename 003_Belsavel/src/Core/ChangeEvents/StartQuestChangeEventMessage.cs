/*
 * Protobuf message starting a quest by id. It carries the shared header in field 1.
 */
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core.ChangeEvents
{
    [ProtoContract]
    public class StartQuestChangeEventMessage : ProtobufMessage, IChangeEvent
    {
        /// <summary>
        /// Header left null so deserialization can set it.
        /// </summary>
        public StartQuestChangeEventMessage() {} // Required for deserialization

        public StartQuestChangeEventMessage(int questId)
            :this()
        {
            // New header records the creation time.
            ChangeEventMessage = new ChangeEventMessage();
            this.questId = questId;
        }

        [ProtoMember(1, Name = "changeEventMessage", IsRequired = true)]
        public ChangeEventMessage ChangeEventMessage { get; internal set; }

        [ProtoMember(2)]
        public int questId;
    }
}
