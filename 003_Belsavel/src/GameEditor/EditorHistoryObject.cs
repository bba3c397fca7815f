/*
 * Holds an edited level as an undo-history entry, with equality decided by comparing the level's
 * slots.
 */
using Belsavel.Game;
using UnityEngine;

namespace Belsavel.GameEditor
{
    public class EditorHistoryObject
    {
        public AppLevelMessage message;
        // Constructor
        public EditorHistoryObject(AppLevelMessage editedLevel)
        {
            message = new AppLevelMessage(editedLevel);
        }

        // Override equals to avoid having duplicates on the stack
        public override bool Equals(System.Object obj)
        {
            if (obj == null)
            {
                return false;
            }
            EditorHistoryObject historyObj = obj as EditorHistoryObject;
            // Cast to object so the null check compares references rather than using any
            // overloaded == operator.
            if ((System.Object)historyObj == null)
            {
                return false;
            }

            // Return if the level has been edited
            if (!message.slots.Equals(historyObj.message.slots))
            {
                return false;
            }

            return true;
        }

        public override int GetHashCode()
        {
            return message.GetHashCode();
        }
    }
}
