/*
 * Singleton holding the API settings asset and a serialized bool, _debugRequestFailure.
 */
using UnityEngine;

namespace Belsavel.Core.API
{
    public class StormAPIConfigurator : Singleton<StormAPIConfigurator>
    {
        public StormAPISettings settings;

        [SerializeField] private bool _debugRequestFailure;
    }
}
