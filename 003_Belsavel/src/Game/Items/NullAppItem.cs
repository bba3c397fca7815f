/*
 * Supplies one shared placeholder app item, created on first access, with zero bonus type and
 * cost, an empty description and the null base item; AppItemList returns it for unknown ids.
 */
using System;

namespace Belsavel.Game.Items
{
    public class NullAppItem : IAppItem
    {
        private static NullAppItem _instance = null;
        public static NullAppItem Instance
        {
            get { 
                if (_instance == null)
                {
                    _instance = new global::Belsavel.Game.Items.NullAppItem();
                }
                return _instance;
            }
        }

        public global::Belsavel.Items.IItem Item { get { return global::Belsavel.Items.NullItem.Instance; } }
        public BonusType BonusType { get { return 0; } }
        public int FavorCost { get { return 0; } }
        public string Description { get { return String.Empty; } }
    }
}
