using System;
using UnityEngine;

namespace Belsavel.UI
{
    /// <summary>
    /// Configure for hand view transition
    /// </summary>
    public class TutorialHandViewConfig
    {
        /// <summary>
        /// Start and target positions plus duration and delay drive one hand movement, and the
        /// callback runs when it ends.
        /// </summary>
        public Vector3 startPosition;

        public Vector3 targetPosition;

        public float duration;

        public float delay;

        public Action completionCallback;
    }
}
