/*
 * Static holder for one API instance: SetAPI must run before GetAPI, which throws while none is
 * set, and a later SetAPI replaces it.
 */
using System;

namespace Belsavel.Core.API
{
    public class StormAPILocator
    {
        private static IStormAPI _stormAPI = null;

        public static void SetAPI(IStormAPI stormAPI)
        {
            _stormAPI = stormAPI;
        }

        public static IStormAPI GetAPI()
        {
            if (_stormAPI == null)
            {
                throw new Exception("API not set for StormAPILocator. Please make sure to call SetAPI() on initialization.");
            }

            return _stormAPI;
        }
    }
}
