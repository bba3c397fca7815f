/*
 * Unpacks a ChangeEventMessageList into an IChangeEvent array. Entries whose contained message is
 * not an IChangeEvent are dropped.
 */
using System.Collections.Generic;
using ProtoBuf;
using Belsavel.Core.Protobuf;
using UnityEngine;

namespace Belsavel.Core.ChangeEvents {
	public static class ChangeEventMessageListExtensions {
		public static IChangeEvent[] GetChangeEventList(this ChangeEventMessageList list) {
            var changeEventList = new List<IChangeEvent>();
            // A null changeEvents array gives an empty array, not null.
            if (list.changeEvents != null)
            {
    			for (int i = 0; i < list.changeEvents.Length; i++)
                {
    				var changeEventMessage = list.changeEvents[i];
    				// The as cast yields null for non-IChangeEvent messages, so the result can be
    				// shorter than the input.
    				var changeEvent = changeEventMessage.GetContainedMessage() as IChangeEvent;
    				if (changeEvent != null)
    				{
    					changeEventList.Add(changeEvent);
    				}
    			}
            }
			return changeEventList.ToArray();
		}
	}
}
