/*
 * Protobuf dictionary of grant thresholds keyed by int. It also exposes its entries as a list
 * sorted by ascending threshold value.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using Belsavel.Core.Protobuf;


namespace Belsavel.Items
{
    [Serializable]
    [ProtoContractTemplate]
    public class ItemGrantScheduleMessage : ProtobufDictionary<int, ItemGrantsAtThresholdMessage>
    {
        public List<KeyValuePair<int, ItemGrantsAtThresholdMessage>> SortedThresholdMessages
        {
            get
            {
                // The sorted list is built once on first read and reused after that. Entries added
                // to data later will not appear in it.
                if (_cachedSortedThresholdMessages == null)
                {
                    _cachedSortedThresholdMessages = new List<KeyValuePair<int, ItemGrantsAtThresholdMessage>>();

                    foreach (KeyValuePair<int, ItemGrantsAtThresholdMessage> pair in data)
                    {
                        _cachedSortedThresholdMessages.Add(pair);
                    }

                    _cachedSortedThresholdMessages.Sort(CompareThresholds);
                }

                return _cachedSortedThresholdMessages;
            }
        }

        private int CompareThresholds(
            KeyValuePair<int, ItemGrantsAtThresholdMessage> a,
            KeyValuePair<int, ItemGrantsAtThresholdMessage> b)
        {
            // Entries are ordered by each value's thresholdValue, not by the dictionary key. For
            // example, thresholds 50, 10 and 30 come out as 10, 30, 50.
            return a.Value.CompareTo(b.Value);
        }

        private List<KeyValuePair<int, ItemGrantsAtThresholdMessage>> _cachedSortedThresholdMessages;
    }
}
