/*
 * Protobuf message skipping one task of a quest. It records the task index and the skip cost next
 * to the shared header.
 */
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core.ChangeEvents
{
    [ProtoContract]
    public class SkipQuestTaskChangeEventMessage : ProtobufMessage, IChangeEvent
    {
        /// <summary>
        /// Header stays null until deserialization.
        /// </summary>
        public SkipQuestTaskChangeEventMessage() {} // Needed for deserialization

        public SkipQuestTaskChangeEventMessage(int questId, int taskIndex, int skipCost)
            :this()
        {
            // Creating the header here stamps the current time.
            ChangeEventMessage = new ChangeEventMessage();
            this.questId = questId;
            this.taskIndex = taskIndex;
            this.skipCost = skipCost;
        }

        [ProtoMember(1, Name = "changeEventMessage", IsRequired = true)]
        public ChangeEventMessage ChangeEventMessage { get; internal set; }

        [ProtoMember(2)]
        public int questId;

        [ProtoMember(3)]
        public int taskIndex;

        [ProtoMember(4)]
        public int skipCost;
    }
}
