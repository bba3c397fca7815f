/*
 * Yield instruction that holds a coroutine until neither a loader nor any of its dependencies has
 * an entry in a shared dictionary of pending loads.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Belsavel.Core
{
    public class WaitUntilAssetBundleLoadersProcessed : CustomYieldInstruction
    {
        private Dictionary<string, CoroutineHelper> _pendingDependencies;
        private string _loaderName;
        private string[] _dependencyLoaderNames;

        public WaitUntilAssetBundleLoadersProcessed(string loaderName, string[] dependencyLoaderNames, Dictionary<string, CoroutineHelper> pendingDependencies)
            : base()
        {
            _loaderName = loaderName;
            _dependencyLoaderNames = dependencyLoaderNames;
            // The dictionary is kept by reference, so removals made elsewhere end the wait.
            _pendingDependencies = pendingDependencies;
        }

        private bool AllAssetBundlesLoaded
        {
            get
            {
                if (_pendingDependencies.ContainsKey(_loaderName))
                {
                    return false;
                }
                
                // An empty dependency array means only the loader's own name is checked.
                for (int i = 0; i < _dependencyLoaderNames.Length; ++i)
                {
                    var dependencyName = _dependencyLoaderNames[i];
                    if (_pendingDependencies.ContainsKey(dependencyName))
                    {
                        return false;
                    }
                }

                return true;
            }
        }

        public override bool keepWaiting
        {
            get
            {
                return !AllAssetBundlesLoaded;
            }
        }
    }
}
