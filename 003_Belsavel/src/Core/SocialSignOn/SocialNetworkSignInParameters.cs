using Belsavel.Core.API;
using Belsavel.Core.Protobuf;
using System;
using System.Linq;

namespace Belsavel.Core.SocialSignOn
{
    /// <summary>
    /// Provides network specific parameters for social sign in
    /// </summary>
    public class SocialNetworkSignInParameters
    {
        /// <summary>
        /// Only the facebook field is managed. The message counts as empty when that field is null.
        /// </summary>
        private SocialNetworkSignInParametersMessage _message;
        private ProtobufCache<SocialNetworkSignInParametersMessage> _messageCache;

        #region Constructors

        /// <summary>
        /// A null message is replaced with an empty one, so this constructor never leaves _message
        /// null.
        /// </summary>
        public SocialNetworkSignInParameters(SocialNetworkSignInParametersMessage message) : this()
        {
            _message = message;
            if (_message == null)
            {
                _message = new SocialNetworkSignInParametersMessage();
            }
        }

        private SocialNetworkSignInParameters()
        {
            // The path is fixed, so every instance reads and writes the same file.
            _messageCache = new ProtobufCache<SocialNetworkSignInParametersMessage>(CachePath);
        }

        #endregion

        #region Properties

        private string CachePath
        {
            get { return DeviceUtils.Instance.PersistentDataPath + "/socialNetworkSignInParameters.pb"; }
        }

        public static SocialNetworkSignInParameters LoadFromCache()
        {
            var parameters = new SocialNetworkSignInParameters();
            parameters.LoadMessageFromCache();
            return parameters;
        }

        /// <summary>
        /// Clear the parameters in the message
        /// </summary>
        /// <param name="writeToCache">Write to cache.</param>
        public void Clear(bool writeToCache = false)
        {
            // With writeToCache the file is deleted rather than rewritten as an empty message.
            _message.facebook = null;

            if (writeToCache)
            {
                ClearMessageFromCache();
            }
        }

        #endregion

        #region Custom Functions

        /// <summary>
        /// Determines whether this instance is empty.
        /// </summary>
        /// <returns><c>true</c> if this instance is empty; otherwise, <c>false</c>.</returns>
        private bool IsEmpty()
        {
            return _message.facebook == null;
        }

        /// <summary>
        /// Sets the sign in parameters on login message.
        /// </summary>
        /// <param name="loginMessage">Login message.</param>
        public void SetSignInParametersOnLoginMessage(LoginMessage loginMessage)
        {
            // The login message gets this same object, so later changes here also appear there.
            loginMessage.signinParameters = _message;
        }

        /// <summary>
        /// Caches message to disk
        /// </summary>
        private void CacheMessage()
        {
            this._messageCache.WriteToCache(_message);
        }

        /// <summary>
        /// Loads the message from cache.
        /// </summary>
        private void LoadMessageFromCache()
        {
            // A missing file yields an empty message, the same state as a fresh install.
            if (!_messageCache.CacheExists())
            {
                _message = new SocialNetworkSignInParametersMessage();
                return;
            }

            _message = _messageCache.ReadFromCache();
        }

        /// <summary>
        /// Clears cache for message
        /// </summary>
        private void ClearMessageFromCache()
        {
            if (_messageCache.CacheExists())
            {
                _messageCache.DeleteCache();
            }
        }

        /// <summary>
        /// Sets a ProtobufMessageParameters message to the appropriate network property of the _message to be sent in game login
        /// </summary>
        /// <param name="network">for example facebook, google, icloud, etc.</param>
        /// <param name="parametersMessage">Parameters message.</param>
        /// <param name="writeToCache">Write to cache.</param>
        public void SetSignInParameters(string network, ProtobufMessage parametersMessage, bool writeToCache = false)
        {
            var wasUpdated = false;
            // Networks other than Facebook, null messages and wrong message types are ignored.
            // Nothing is written in those cases.
            if (parametersMessage != null && network.Equals(SocialConstants.kFacebook))
            {
                var facebookMessage = parametersMessage as FacebookSignInParametersMessage;
                if (facebookMessage == null)
                {
                    return;
                }
                _message.facebook = facebookMessage;
                wasUpdated = true;
            }

            if (writeToCache && wasUpdated)
            {
                CacheMessage();
            }
        }

        /// <summary>
        /// Remove a ProtobufMessageParameters message from the appropriate network property of the _message to be sent in game login
        /// </summary>
        /// <param name="network">for example facebook, google, icloud, etc.</param>
        /// <param name="writeToCache">Write to cache.</param>
        public void RemoveSignInParameters(string network, bool writeToCache = false)
        {
            // When there is nothing to remove, the cache is not touched even if writeToCache is
            // set.
            if (IsEmpty())
            {
                return;
            }

            var wasUpdated = false;
            if (network.Equals(SocialConstants.kFacebook))
            {
                _message.facebook = null;
                wasUpdated = true;
            }

            if (writeToCache && wasUpdated)
            {
                // With Facebook as the only field, a removal always empties the message, so this
                // branch deletes the file.
                if (IsEmpty())
                {
                    ClearMessageFromCache();
                }
                else
                {
                    CacheMessage();
                }
            }
        }

        #endregion
    }
}
