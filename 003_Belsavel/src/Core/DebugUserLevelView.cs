/*
 * A debug panel that sets the user's level from an input field. Apply parses the text and raises
 * any value below 1 to 1. SetUserLevel then writes the level to UserInfo, queues a
 * DebugSetUserLevelChangeEvent and flushes the change events.
 */
using UnityEngine;
using UnityEngine.UI;
using Belsavel.UI;
using TMPro;
using Belsavel.Core.ChangeEvents;

namespace Belsavel.Core
{
    public class DebugUserLevelView : MonoBehaviour
    {
        [SerializeField][Header("Outlets")] TMP_InputField _userLevelInput;

        void OnEnable()
        {
            _userLevelInput.text = UserInfo.Instance.Level.ToString();
        }

        public void HandleApplyPressed()
        {
            int intLevel;
            if(int.TryParse(_userLevelInput.text, out intLevel))
            {
                // For example, "0" or "-5" becomes 1. Text that is not a valid Int32, such as
                // "abc", only logs a warning and leaves the level unchanged.
                if(intLevel <= 0) intLevel = 1;
                SetUserLevel(intLevel);
            }
            else
            {
                Debug.LogWarning("Failed to apply level changes because text was not valid Int32!");
            }
        }

        public void SetUserLevel(int level)
        {
            UserInfo.Instance.Level = level;
            var changeEvent = new DebugSetUserLevelChangeEventMessage(level);
            ChangeEventController.Instance.AddChangeEvent(changeEvent);
            // The field is refilled from UserInfo, so it shows the value actually stored, not the
            // raw input.
            _userLevelInput.text = UserInfo.Instance.Level.ToString();
            ChangeEventController.Instance.FlushChangeEvents(true);
        }

        public void ResetUser()
        {
        }
    }
}
