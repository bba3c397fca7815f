/*
 * A Unity component that holds an EntityMessage, set through InitWithMessage and read-only to
 * other code.
 */
using Belsavel.Items;
using UnityEngine;

namespace Belsavel.CellBoard {
    public class EntityBehaviour : MonoBehaviour {
        public EntityMessage EntityMessage { get; private set; }

        public void InitWithMessage(EntityMessage entityMessage) {
            EntityMessage = entityMessage;
        }
    }
}
