/*
 * Protobuf message reporting progress on one quest task by quest id, task index and type. The
 * progress value travels as a double in field 6.
 */
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core.ChangeEvents
{
    [ProtoContract]
    public class QuestTaskChangeEventMessage : ProtobufMessage, IChangeEvent
    {
        /// <summary>
        /// Header stays null until deserialization.
        /// </summary>
        public QuestTaskChangeEventMessage() {} // Needed for deserialization

        public QuestTaskChangeEventMessage(int questId, double value, int taskIndex, int taskType)
            :this()
        {

            ChangeEventMessage = new ChangeEventMessage();
            this.questId = questId;
            // The value goes only into field 6; valueDeprecated in field 3 is left at 0.
            this.value = value;
            this.taskIndex = taskIndex;
            this.taskType = taskType;
        }

        [ProtoMember(1, Name = "changeEventMessage", IsRequired = true)]
        public ChangeEventMessage ChangeEventMessage { get; internal set; }

        [ProtoMember(2)]
        public int questId;

        /// <summary>
        /// Field number 3 stays reserved by this member, so value uses 6.
        /// </summary>
        [ProtoMember(3)]
        public float valueDeprecated;

        [ProtoMember(4)]
        public int taskIndex;

        [ProtoMember(5)]
        public int taskType;

        [ProtoMember(6)]
        public double value;
    }
}
