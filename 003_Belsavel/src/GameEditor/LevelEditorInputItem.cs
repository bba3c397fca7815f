/*
 * Pairs an arbitrary type key with the InputField found among its children, and passes both to an
 * externally assigned callback on refresh.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Belsavel.Game;

namespace Belsavel.GameEditor
{
    public class LevelEditorInputItem : MonoBehaviour
    {
        public object type;

        public Action uiControllerCallback;

        public Action<object, InputField> internalRefreshCallback;

        InputField _input;

        void Awake()
        {
            _input = GetComponentInChildren<InputField>();
        }

        void OnDestroy()
        {
            uiControllerCallback -= RefreshCallback;
        }

        public void RefreshCallback()
        {
            // internalRefreshCallback must be assigned before this runs, and _input is null if
            // Awake found no child InputField.
            internalRefreshCallback(type, _input);
        }
    }
}
