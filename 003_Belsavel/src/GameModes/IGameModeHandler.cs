using System;
using UnityEngine;

namespace Belsavel.GameModes
{
    /// <summary>
    /// Game mode handler interface for objects that need to add a handler.
    /// </summary>
    public interface IGameModeHandler
    {
        /// <summary>
        /// Adds the handler.
        /// </summary>
        /// <param name="obj">Object.</param>
        void AddHandler(GameObject obj);
    }
}
