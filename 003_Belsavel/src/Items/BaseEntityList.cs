/*
 * Read-only typed view over an entity dictionary held by the game-context model and keyed by
 * entity id. Each stored value is cast to T when it is read, so stored values must be T or a
 * subtype.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Belsavel.Core;

namespace Belsavel.Items
{
    public abstract class BaseEntityList<T, S> : GameContextModel<EntityDictionaryMessage, S> where T : IEntityMessage where S : MonoBehaviour
    {
        protected BaseEntityList()
        { }

        public T this[int entityId]
        {
            get { return (T)Data.data[entityId]; }
        }

        public bool ContainsKey(int entityId)
        {
            return this.Data.data.ContainsKey(entityId);
        }

        public T LoadById(int entityId)
        {
            // A missing id returns default(T), so callers need not call ContainsKey first.
            if (!this.Data.data.ContainsKey(entityId))
                return default(T);
            return this[entityId];
        }

        public ICollection Entities
        {
            get { return Data.data.Values; }
        }
    }
}
