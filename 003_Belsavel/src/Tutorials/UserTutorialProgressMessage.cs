/*
 * Holds a tutorial's saved progress record, plus a protobuf dictionary of those records keyed by
 * int. The state is stored as a raw int and read through the enum-typed State property.
 */
using System;
using ProtoBuf;
using UnityEngine;
using Belsavel.Core;
using Belsavel.Core.Protobuf;

namespace Belsavel.Tutorials
{
    [ProtoContractTemplate]
    [Serializable]
    public class UserTutorialProgressDictionaryMessage : ProtobufDictionary<int, UserTutorialProgressMessage>
    {
    }
    
    [ProtoContract, Serializable]
    public class UserTutorialProgressMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public int tutorialId;
        
        [ProtoMember(2)]
        public int stepId;

        [ProtoMember(3, Name = "state")]
        [SerializeField]
        internal int _state;

        public TutorialProgressState State
        { 
            // Any int is cast unchecked, so a value without a matching enum member makes both
            // helper checks false.
            get { return (TutorialProgressState)_state; }
            set { _state = (int)value; }
        }
        
        public bool IsInProgress()
        {
            return State == TutorialProgressState.Started;
        }
        
        public bool IsCompletedOrSkipped()
        {
            // Returns true for either finished outcome, so Completed and Skipped are not told
            // apart here.
            return State == TutorialProgressState.Completed || State == TutorialProgressState.Skipped;
        }
    }
}
