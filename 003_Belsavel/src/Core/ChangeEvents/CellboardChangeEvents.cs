/*
 * Holds the shared header type and the batch container for change events. ChangeEventMessageList
 * wraps events of any message type in SelfDescribingProtobufMessage, so a batch serializes as one
 * message and unpacks back to IChangeEvent. ChangeEventMessage carries a version and a creation
 * time and refuses to serialize without a version.
 */
using System;
using System.Collections.Generic;
using Belsavel.CellBoard;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;
using UnityEngine;

namespace Belsavel.Core.ChangeEvents
{
    [ProtoBuf.ProtoContract]
    public class ChangeEventMessageList : ProtobufMessage
    {
        [ProtoBuf.ProtoMember(1, IsRequired = true)]
        public SelfDescribingProtobufMessage[] changeEvents;

        public ChangeEventMessageList()
        {}

        /// <summary>
        /// One wrapper per event, in the same order. A null array throws.
        /// </summary>
        public ChangeEventMessageList(IChangeEvent[] givenChangeEvents)
        {
            changeEvents = new SelfDescribingProtobufMessage[givenChangeEvents.Length];
            for(int i = 0 ; i < givenChangeEvents.Length ; i++)
            {
                changeEvents[i] = new SelfDescribingProtobufMessage(givenChangeEvents[i]);
            }
        }

        /// <summary>
        /// A null array gives an empty result, and entries whose contained message is null are
        /// dropped. The explicit cast throws if a contained message is not an IChangeEvent.
        /// </summary>
        public IChangeEvent[] GetChangeEventList()
        {
            List<IChangeEvent> list = new List<IChangeEvent>();
            if (changeEvents != null)
            {
                for(int i = 0 ; i < changeEvents.Length ; i++)
                {
                    IChangeEvent changeEvent = (IChangeEvent) changeEvents[i].GetContainedMessage();
                    if (changeEvent != null)
                        list.Add(changeEvent);
                }
            }
            return list.ToArray();
        }
    }

    [ProtoBuf.ProtoContract]
    public class ChangeEventMessage : ProtobufMessage
    {
        [ProtoBuf.ProtoMember(1)]
        public uint version;
        [ProtoBuf.ProtoMember(2)]
        public long time;

        public ChangeEventMessage()
        {
            // Stamped at construction; when protobuf-net deserializes, the parsed time replaces
            // it.
            time = TimeUtils.Now;
        }

        public override byte[] Serialize()
        {
            // A version of 0 means the caller never set it, so serializing fails with
            // MissingFieldException instead of sending it.
            if (version == 0)
                throw new System.MissingFieldException("ChangeEventMessage", "version");
            return base.Serialize();
        }
    }
}
