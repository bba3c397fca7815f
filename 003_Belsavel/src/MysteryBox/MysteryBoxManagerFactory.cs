/*
 * A static registry from mystery box type to its manager. The first manager registered for a type
 * is kept and later ones are ignored. A lookup for an unregistered type returns the shared
 * NullMysteryBoxManager instead of null. Dispose empties the map without disposing the managers.
 */
using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.MysteryBox
{
    public static class MysteryBoxManagerFactory
    {
        private static Dictionary<MysteryBoxType, IMysteryBoxManager> _managerMap = new Dictionary<MysteryBoxType, IMysteryBoxManager>();

        public static void RegisterManager(IMysteryBoxManager manager)
        {
            if (_managerMap.ContainsKey(manager.MysteryBoxType))
            {
                return;
            }

            _managerMap[manager.MysteryBoxType] = manager;
        }

        public static IMysteryBoxManager GetManager(MysteryBoxType mysteryBoxType)
        {
            return _managerMap.GetValueOrDefault(mysteryBoxType, NullMysteryBoxManager.Instance);
        }

        public static void Dispose()
        {
            _managerMap.Clear();
        }
    }
}
