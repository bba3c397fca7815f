using Belsavel.Game;
using Belsavel.ProtobufMessages;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.GameEditor
{
    /// <summary>
    /// Contains global variables and publicly referenceable functions for the Game
    /// </summary>
    public class EditorGameController : AppGameController
    {
        /// <summary>
        /// Text element that the Won and Lost editor states write their countdown message into.
        /// </summary>
        public Text gameStatus;
    }
}
