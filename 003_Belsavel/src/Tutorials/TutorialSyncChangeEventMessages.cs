/*
 * Defines three protobuf change events for tutorial progress, completion and skipping. Each one
 * carries a required ChangeEventMessage at tag 1 and its payload at tag 2. The parameterless
 * constructors create the nested messages, so they are not null before the fields are filled in.
 * The id constructors chain to those constructors first.
 */
using ProtoBuf;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.DebugConsole;
using Belsavel.Core.Protobuf;

namespace Belsavel.Tutorials
{
    [ProtoContract]
    public class TutorialProgressUpdatedChangeEventMessage : ProtobufMessage, IChangeEvent, ISerializableByteArray
    {
        /// <summary>
        /// Required at tag 1, so protobuf-net always writes it; the constructor keeps it from being
        /// null.
        /// </summary>
        [ProtoMember(1, Name = "changeEventMessage", IsRequired = true)]
        public ChangeEventMessage ChangeEventMessage { get; internal set; }

        [ProtoMember(2)]
        public UserTutorialProgressMessage progressMessage;

        public TutorialProgressUpdatedChangeEventMessage()
        {
            ChangeEventMessage = new ChangeEventMessage();
            // Created here so that the id constructor can set its fields directly.
            progressMessage = new UserTutorialProgressMessage();
        }
        
        public TutorialProgressUpdatedChangeEventMessage(int tutorialId, int stepId) : this()
        {
            progressMessage.tutorialId = tutorialId;
            progressMessage.stepId = stepId;
            // An update always marks the state as Started; for example, (3, 5) gives tutorialId 3,
            // stepId 5 and state Started.
            progressMessage.State = TutorialProgressState.Started;
        }
    }

    [ProtoContract]
    public class TutorialCompletedChangeEventMessage : ProtobufMessage, IChangeEvent, ISerializableByteArray
    {
        [ProtoMember(1, Name = "changeEventMessage", IsRequired = true)]
        public ChangeEventMessage ChangeEventMessage { get; internal set; }

        /// <summary>
        /// Left at 0 when only the parameterless constructor runs.
        /// </summary>
        [ProtoMember(2)]
        public int tutorialId;
        
        public TutorialCompletedChangeEventMessage()
        {
            ChangeEventMessage = new ChangeEventMessage();
        }
        
        public TutorialCompletedChangeEventMessage(int tutorialId) : this()
        {
            this.tutorialId = tutorialId;
        }
    }

    [ProtoContract]
    public class TutorialSkippedChangeEventMessage : ProtobufMessage, IChangeEvent, ISerializableByteArray
    {
        [ProtoMember(1, Name = "changeEventMessage", IsRequired = true)]
        public ChangeEventMessage ChangeEventMessage { get; internal set; }

        /// <summary>
        /// Same layout as the completion event; only the class tells the two apart.
        /// </summary>
        [ProtoMember(2)]
        public int tutorialId;
        
        public TutorialSkippedChangeEventMessage()
        {
            ChangeEventMessage = new ChangeEventMessage();
        }
        
        public TutorialSkippedChangeEventMessage(int tutorialId) : this()
        {
            this.tutorialId = tutorialId;
        }
    }
}
