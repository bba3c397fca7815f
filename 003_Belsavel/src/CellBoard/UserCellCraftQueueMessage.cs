/*
 * The user's saved state for one cell's craft queue: how many slots are unlocked, the queued
 * crafts, and a start time.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.CellBoard
{
    [Serializable]
    [ProtoContract]
    public class UserCellCraftQueueMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public int unlockedSlots;
        [ProtoMember(2)]
        public List<UserCellCraftQueueStateMessage> _queueCrafts;
        [ProtoMember(3)]
        public long startTime;

        /// <summary>
        /// Replaces a null list with an empty stored one, since a message without queued crafts can
        /// leave the field null.
        /// </summary>
        public List<UserCellCraftQueueStateMessage> QueuedCrafts
        {
            get
            {
                if (_queueCrafts == null)
                {
                    _queueCrafts = new List<UserCellCraftQueueStateMessage>();
                }
                return _queueCrafts;
            }
        }
    }
}
