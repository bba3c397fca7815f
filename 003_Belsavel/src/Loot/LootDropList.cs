/*
 * Holds every loot drop from game context data in a map keyed by drop id and rebuilds the map on
 * each update. On construction it registers itself with LootDropListFactory, which is how LootPool
 * resolves drop ids.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;

namespace Belsavel.Loot
{
    [Serializable]
    public class LootDropList : GameContextModel<LootDropListMessage>, IEnumerable, ILootDropList, IEnumerable<ILootDrop>
    {
        private Dictionary<int, BaseLootDrop> _lootDropMap = new Dictionary<int, BaseLootDrop>();

        public LootDropList() : base()
        {
            // Because registration happens in the constructor, the list is reachable through the
            // factory before any data has arrived.
            LootDropListFactory.SetLootDropList(this);
        }
        
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        
        public ILootDrop LoadByLootDropId(int lootDropId)
        {
            return _lootDropMap.GetValueOrDefault(lootDropId);
        }

        //GameContext Overrides

        protected override void HandleDataUpdated(LootDropListMessage data)
        {
            // Clearing first means null data leaves no drops behind.
            _lootDropMap.Clear();

            if (data == null || data.values == null)
            {
                return;
            }

            for (int ci = 0; ci < data.values.Length; ci++)
            {
                BaseLootDropMessage childMessage = data.values[ci];
                BaseLootDrop newLootDrop = new BaseLootDrop(childMessage);

                // Dictionary.Add throws on a repeated drop id, which ends the rebuild early.
                _lootDropMap.Add(newLootDrop.LootDropId, newLootDrop);
            }
        }

        //IEnumerable<LootDrop> Methods

        public new IEnumerator<ILootDrop> GetEnumerator()
        {
            var enumerator = _lootDropMap.GetEnumerator();

            while (enumerator.MoveNext())
            {
                yield return enumerator.Current.Value;
            }
        }
    }
}
