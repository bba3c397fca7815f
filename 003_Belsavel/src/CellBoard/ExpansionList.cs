/*
 * The base for singleton game-context models whose data maps integer ids to expansion messages. It
 * gives typed lookup by id and untyped access to all entries.
 */
using System.Collections;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using Belsavel.Core;
using System.Collections.Generic;

namespace Belsavel.CellBoard {
    public abstract class ExpansionList<TExpansionMessage, TSingleton>: GameContextModel<ExpansionDictionaryMessage, TSingleton>
        where TExpansionMessage : IExpansionMessage
        where TSingleton : MonoBehaviour
    {
        protected ExpansionList() : base() { }


        public TExpansionMessage GetExpansionById(int expansionId) {
            // A missing id returns the default value instead of throwing, and for reference types
            // that value is null.
            if (!Data.data.ContainsKey(expansionId)) {
                return default(TExpansionMessage);
            }
            return (TExpansionMessage)Data.data[expansionId];
        }

        public ICollection Expansions {
            get {
                return Data.data.Values;
            }
        }
    }
}
