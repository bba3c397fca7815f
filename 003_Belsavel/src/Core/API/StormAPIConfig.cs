/*
 * Keeps an adaptive request timeout between a base of at least 60 and a cap of 120, persisted in
 * PlayerPrefs. The constructor subscribes to the API's success and error events and Dispose
 * removes both. Each non-HTTP error doubles the timeout up to the cap; each success steps it down
 * by the base, not below it.
 */
using System;
using UnityEngine;

namespace Belsavel.Core.API
{
    public class StormAPIConfig : IDisposable, IAPIConfig
    {
        private const int kBaseTimeout = 60;
        private const int kMaxTimeout = 120;
        private const string kTimeoutKey = "StormAPITimeout";
        private IStormAPI _stormAPI;
        private int _baseTimeout = kBaseTimeout;
        private int _requestTimeout = kBaseTimeout;

        public StormAPIConfig(int apiBaseTimeout, IStormAPI stormAPI)
        {
            // A base below 60 is ignored and 60 is kept.
            if (apiBaseTimeout >= kBaseTimeout)
            {
                _baseTimeout = apiBaseTimeout;
            }
            // GetInt returns 0 for a missing key, which fails the range check and leaves the
            // timeout at 60.
            var currentProjectedTimeout = PlayerPrefs.GetInt(kTimeoutKey);
            if (currentProjectedTimeout >= _baseTimeout && currentProjectedTimeout <= kMaxTimeout)
            {
                _requestTimeout = currentProjectedTimeout;
            }
            _stormAPI = stormAPI;
            _stormAPI.APIRequestSuccess += HandleOnAPIRequestSuccess;
            _stormAPI.APIRequestError += HandleOnAPIRequestError;
        }

        public int RequestTimeout
        {
            get { return _requestTimeout; }
        }

        public void Dispose()
        {
            _stormAPI.APIRequestSuccess -= HandleOnAPIRequestSuccess;
            _stormAPI.APIRequestError -= HandleOnAPIRequestError;
        }

        private void HandleOnAPIRequestSuccess(IAPIRequest request, ResponseMessage response)
        {
            UpdateTimeout(false);
        }

        private void HandleOnAPIRequestError(IAPIRequest request, ResponseMessage response)
        {
            if (response.ErrorMessage.errorType != ErrorMessage.ErrorType.HTTP)
            {
                UpdateTimeout(true);
            }
        }

        /// <summary>
        /// With base 60: 60 doubles to 120 on error, another error stays at 120, and a success
        /// gives max(60, 60) = 60.
        /// </summary>
        private void UpdateTimeout(bool shouldIncrease)
        {
            if (shouldIncrease)
            {
                _requestTimeout = Math.Min(_requestTimeout*2, kMaxTimeout);
            }
            else
            {
                _requestTimeout = Math.Max(_requestTimeout - _baseTimeout, _baseTimeout);
            }
            PlayerPrefs.SetInt(kTimeoutKey, _requestTimeout);
        }
    }
}
