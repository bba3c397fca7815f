/*
 * Protobuf message completing an expired quest. It records the quest id and the reward cost next
 * to the shared header.
 */
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core.ChangeEvents
{
    [ProtoContract]
    public class CompleteExpiredQuestChangeEventMessage : ProtobufMessage, IChangeEvent
    {
        /// <summary>
        /// Header stays null until deserialization fills it.
        /// </summary>
        public CompleteExpiredQuestChangeEventMessage() {} // For deserialization

        public CompleteExpiredQuestChangeEventMessage(int questId, int rewardCost)
            :this()
        {
            // Creating the header here stamps the current time.
            ChangeEventMessage = new ChangeEventMessage();
            this.questId = questId;
            this.rewardCost = rewardCost;
        }

        [ProtoMember(1, Name = "changeEventMessage", IsRequired = true)]
        public ChangeEventMessage ChangeEventMessage { get; internal set; }

        [ProtoMember(2)]
        public int questId;

        [ProtoMember(3)]
        public int rewardCost;
    }
}
