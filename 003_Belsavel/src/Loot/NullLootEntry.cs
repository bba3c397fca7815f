/*
 * Empty loot entry that keeps only its key, has no pool keys and a 0 to 0 level range, and always
 * reports itself invalid.
 */
using System;
using Belsavel.Core;
using Belsavel.Rewards;

namespace Belsavel.Loot
{
    public class NullLootEntry : ILevelRangeInfo, ILootEntry
    {
        String _entryKey = null;
        
        public NullLootEntry(String entryKey)
        {
            _entryKey = entryKey;
        }
        
        public string EntryKey
        {
            get { return _entryKey; }
        }

        public string[] LootPoolKeys
        {
            // Returns a fresh empty array on each call, so callers can iterate without a null
            // check.
            get { return new string[] {}; }
        }

        public int MinLevel
        {
            get { return 0; }
        }

        public int MaxLevel
        {
            get { return 0; }
        }

        public bool IsValid()
        {
            return false;
        }
    }
}
