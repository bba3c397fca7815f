using System.Collections.Generic;
using UnityEngine;

namespace Belsavel.GameEditor
{
    /// <summary>
    /// Undo/redo history of editor states: each checkpoint is a state; Undo steps back to the
    /// previous checkpoint and Redo forward again. A new checkpoint drops the redo states.
    /// </summary>
    public class ObjectHistory : MonoBehaviour
    {
        private readonly List<object> _checkpoints = new List<object>();
        private int _current = -1;

        public void Reset()
        {
            _checkpoints.Clear();
            _current = -1;
        }

        public void AddCheckpoint(object state)
        {
            if (_current < _checkpoints.Count - 1)
            {
                _checkpoints.RemoveRange(_current + 1, _checkpoints.Count - _current - 1);
            }
            _checkpoints.Add(state);
            _current = _checkpoints.Count - 1;
        }

        /// <summary>The previous checkpoint, or null when there is none.</summary>
        public T Undo<T>() where T : class
        {
            if (_current <= 0)
            {
                return null;
            }
            _current--;
            return _checkpoints[_current] as T;
        }

        /// <summary>The next checkpoint, or null when there is none.</summary>
        public T Redo<T>() where T : class
        {
            if (_current >= _checkpoints.Count - 1)
            {
                return null;
            }
            _current++;
            return _checkpoints[_current] as T;
        }
    }
}
