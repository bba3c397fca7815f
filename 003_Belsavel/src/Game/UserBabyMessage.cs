using ProtoBuf;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
    /// <summary>
    /// A message for the user has unlocked/acquired this baby
    /// </summary>
    [System.Serializable]
    [ProtoContract]
    public class UserBabyMessage : ProtobufMessage
    {
        public enum DialogSeenFlag
        {
            // Has never seen the message
            DialogSeenFlagNone       = 0,
            // Has seen the pet acquired message
            DialogSeenFlagAcquired = 1,
            // Has seen the pet unlocked message
            DialogSeenFlagUnlocked   = 2
        }

        [ProtoMember(1)]
        public int babyId;

        [ProtoMember(2)]
        public bool acquired;

        [ProtoMember(3)]
        public bool unlocked;

        /// <summary>
        /// Stored as an int rather than the DialogSeenFlag enum; the values 0 to 2 correspond to
        /// that enum's members.
        /// </summary>
        [ProtoMember(4)]
        public int dialogSeenFlag;

        /// <summary>
        /// protobuf-net needs a parameterless constructor to create instances when deserializing.
        /// </summary>
        public UserBabyMessage() { }
        public UserBabyMessage(int babyId_) { babyId = babyId_; }
    }
}
