/*
 * Typed lookup over an item dictionary held by the game-context model and keyed by item id.
 * TryConvertData uses reflection to fill that dictionary from a server list message. The indexer,
 * LoadById and Items then read it back, casting each value to T.
 */
using System.Collections;
using System.Collections.Generic;

using Belsavel.Core;
using UnityEngine;

namespace Belsavel.Items
{
    public abstract class BaseItemList<T, S> : GameContextModel<ItemDictionaryMessage, S> where T : IItemMessage where S : MonoBehaviour
    {
        protected BaseItemList()
        { }

        public new T this[int itemId]
        {
            get { return (T)Data.data[itemId]; }
        }

        public bool ContainsKey(int itemId)
        {
            return this.Data.data.ContainsKey(itemId);
        }

        public T LoadById(int itemId)
        {
            // Unlike the indexer, this also copes with a model whose data has not been set yet.
            if (this.Data == null || this.Data.data == null)
                return default(T);

            if (!this.Data.data.ContainsKey(itemId))
                return default(T);
            return this[itemId];
        }

        public ICollection Items
        {
            get { return Data.data.Values; }
        }

        // The server sends the items as a list message (values of T or of a type implementing it); it is read
        // into the dictionary by item id.
        protected override bool TryConvertData(object value, out ItemDictionaryMessage data)
        {
            var values = value.GetType().GetField("values");
            // Any object with a public field named values whose type is assignable to
            // IEnumerable<T> is accepted. Any other shape yields null data and a false result.
            data = values == null || !typeof(IEnumerable<T>).IsAssignableFrom(values.FieldType) ? null : new ItemDictionaryMessage();
            // A values field that is null still succeeds, with an empty dictionary.
            if (data != null && values.GetValue(value) != null)
            {
                foreach (T item in (IEnumerable<T>)values.GetValue(value))
                {
                    // A later item with the same itemId overwrites an earlier one.
                    data.data[item.BaseItem.itemId] = item;
                }
            }
            return data != null;
        }
    }
}
