/*
 * Holds version data for the game context and records, by name, each value set through its
 * property setters in DeserializedProperties. The protobuf before and after hooks reset that
 * record and then freeze the object, so a later property set throws. Patch unfreezes only while
 * the base patch runs, so setters called by it are allowed and recorded too. Callers can read
 * DeserializedProperties to see what was set and then clear it.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using Belsavel.Core.Protobuf;
using UnityEngine;
using System.ComponentModel;

namespace Belsavel.Core.GameContext
{
    [Serializable]
    [ProtoContract]
    public class GameContextMessage : ProtobufMessage
    {

        /// <summary>
        /// SerializeField lets Unity serialize the private backing field, while the public property
        /// is the protobuf member.
        /// </summary>
        [SerializeField] private string _systemDataVersion;
        [ProtoMember(1, Name = "systemDataVersion")]
        public string SystemDataVersion
        {
            get
            {
                return _systemDataVersion;
            }
            set
            {
                setProperty("SystemDataVersion", () => _systemDataVersion = value, value);
            }
        }


        /// <summary>
        /// Plain fields bypass setProperty, so they are neither blocked by the freeze nor recorded
        /// in DeserializedProperties.
        /// </summary>
        [ProtoMember(2)]
        public string contentCdnVersion;

        [ProtoMember(3)]
        public string cdnVersion;

        [SerializeField] private uint _changeEventVersion;
        /// <summary>
        /// DefaultValue(0) tells protobuf-net that zero is the default, so a zero value is not
        /// written.
        /// </summary>
        [ProtoMember(4, Name = "changeEventVersion"), DefaultValue(0)]
        public uint ChangeEventVersion
        {
            get
            {
                return _changeEventVersion;
            }
            set
            {
                setProperty("ChangeEventVersion", () => _changeEventVersion = value, value);
            }
        }


        [SerializeField] private string _systemDataPatchId;
        [ProtoMember(13, Name = "systemDataPatchId")]
        public string SystemDataPatchId
        {
            get
            {
                return _systemDataPatchId;
            }
            set
            {
                setProperty("SystemDataPatchId", () => _systemDataPatchId = value, value);
            }
        }
        
        /// <summary>
        /// Maps a property name to the last value set for it; the keys are the literal names passed
        /// to setProperty.
        /// </summary>
        public Dictionary<string, object> DeserializedProperties { get; private set; }
        

        /// <summary>
        /// False until deserialization completes; while true, every property setter throws.
        /// </summary>
        private bool _frozen;
        public GameContextMessage()
        {
            DeserializedProperties = new Dictionary<string, object>();
        }

        /// <summary>
        /// The freeze check runs before the setter, so a rejected write leaves the field unchanged.
        /// For example, setting ChangeEventVersion to 5 while unfrozen assigns the field and then
        /// records key "ChangeEventVersion" with the boxed value 5.
        /// </summary>
        private void setProperty(string propertyName, Action setter, object value)
        {
            if (_frozen)
            {
                throw new InvalidOperationException("External modification of GameContext is not allowed.");
            }
            setter();
            DeserializedProperties.Update(propertyName, value);
        }
        
        [ProtoBeforeDeserialization]
        internal void BeforeDeserialization()
        {
            // Starts a fresh record so only values from this deserialization appear, and unfreezes
            // so the reader can use the setters.
            DeserializedProperties = new Dictionary<string, object>();
            _frozen = false;
        }        
        
        [ProtoAfterDeserialization]
        internal void AfterDeserialization()
        {
            _frozen = true;
        }

        protected override void Patch(ProtobufMessage patchMessage)
        {
            // Unfreezes only for the duration of the base patch and refreezes right after it
            // returns.
            _frozen = false;
            base.Patch(patchMessage);
            _frozen = true;
        }

        public void ClearDeserializedProperties()
        {
            DeserializedProperties.Clear();
        }
    }
}
