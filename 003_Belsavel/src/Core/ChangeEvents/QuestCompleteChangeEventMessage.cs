/*
 * Protobuf message marking one quest as complete. It carries the quest id next to the shared
 * header.
 */
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core.ChangeEvents
{
    [ProtoContract]
    public class QuestCompleteChangeEventMessage : ProtobufMessage, IChangeEvent
    {
        /// <summary>
        /// Header stays null for deserialization to fill.
        /// </summary>
        public QuestCompleteChangeEventMessage() {} // Needed for deserialization

        public QuestCompleteChangeEventMessage(int questId)
            :this()
        {
            // New header stamps the current time.
            ChangeEventMessage = new ChangeEventMessage();
            this.questId = questId;
        }

        [ProtoMember(1, Name = "changeEventMessage", IsRequired = true)]
        public ChangeEventMessage ChangeEventMessage { get; internal set; }

        [ProtoMember(2)]
        public int questId;
    }
}
