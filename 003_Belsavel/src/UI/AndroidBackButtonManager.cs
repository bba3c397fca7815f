using System;
using System.Collections.Generic;
using UnityEngine;

namespace Belsavel.UI
{
    /// <summary>
    /// Hands each press of the Android back key (Escape) to the handler added last, so the
    /// topmost view answers it; removing a handler uncovers the one below.
    /// </summary>
    public class AndroidBackButtonManager : Singleton<AndroidBackButtonManager>
    {
        private readonly List<Action> _handlers = new List<Action>();

        public event Action AndroidBackButtonPressedStack
        {
            add
            {
                if (value != null)
                {
                    _handlers.Add(value);
                }
            }
            remove
            {
                int index = _handlers.LastIndexOf(value);
                if (index >= 0)
                {
                    _handlers.RemoveAt(index);
                }
            }
        }

        private void Update()
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                BackButtonPressed();
            }
        }

        private void BackButtonPressed()
        {
            if (_handlers.Count > 0)
            {
                _handlers[_handlers.Count - 1]();
            }
        }
    }
}
