/*
 * Serializable asset of API options matching RequestArgs fields: transport type, timeout (default
 * 20), connection-error retry count, retry-exempt methods, and the debug and profiling URL flags.
 */
using System;
using Belsavel.Core.API;
using UnityEngine;

namespace Belsavel.Core.API
{
    [Serializable]
    public class StormAPISettings : ScriptableObject
    {
        public APIRequestType requestType;
        public int requestTimeout = 20;
        public int numRetriesOnConnError;
        [Tooltip("The request with matching method name in this list will not retry to connect on connection error.")]
        public string[] retryMethodBlacklist;
        public bool xdebugRequest = true;
        public bool profileRequest;
    }
}
