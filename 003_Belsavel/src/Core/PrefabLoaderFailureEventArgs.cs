using System;

namespace Belsavel.Core
{
    /// <summary>
    /// PrefabLoader returns failures using a PrefabLoaderFailureEventArgs object.
    /// </summary>
    public class PrefabLoaderFailureEventArgs : EventArgs
    {
        /// <summary>
        /// Must not be null, because FailureTracker uses it as a dictionary key, which throws on
        /// null.
        /// </summary>
        public string prefabName;

        /// <summary>
        /// Initializes a new instance of the PrefabLoaderFailureEventArgs class.
        /// </summary>
        public PrefabLoaderFailureEventArgs(string prefabName)
        {
            this.prefabName = prefabName;
        }
    }
}
