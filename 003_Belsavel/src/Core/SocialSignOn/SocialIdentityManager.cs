using System;
using System.Collections.Generic;
using Belsavel.Core.Protobuf;
using UnityEngine;

namespace Belsavel.Core.SocialSignOn
{
    /// <summary>
    /// Keeps per-network social ids and disabled-id lists in PlayerPrefs, and holds the sign-in
    /// parameters in memory after the first load from disk.
    /// </summary>
    public class SocialIdentityManager
    {

        private SocialNetworkSignInParameters _signInParameters;

        public SocialIdentityManager()
        {
        }

        /// <summary>
        /// Gets the id's of networks that support sign on, and we are currently signed into.
        /// </summary>
        /// <returns>The signed in social ids.</returns>
        public Dictionary<string, string> GetSignedInSocialIds()
        {
            // Only networks with a non-empty stored id are included. The result is an empty
            // dictionary when none are stored.
            var sociaIdDictionary = new Dictionary<string, string>();
            var networkList = SocialConstants.kSocialNetworkDisplayNames.ToKeyList();
            for (int i = 0; i < networkList.Count; i++)
            {
                var network = networkList[i];
                var socialId = GetSocialId(network);
                if (!String.IsNullOrEmpty(socialId))
                {
                    sociaIdDictionary[network] = socialId;
                }
            }

            return sociaIdDictionary;
        }

        /// <summary>
        /// Saves the social id and network to PlayerPrefs
        /// </summary>
        /// <param name="socialId">Social identifier.</param>
        /// <param name="network">Network.</param>
        public void UpdateSocialId(string socialId, string network)
        {
            // Null or empty ids are ignored, so this cannot clear an id. Use RemoveSocialId for
            // that.
            if (String.IsNullOrEmpty(socialId))
            {
                return;
            }

            PlayerPrefs.SetString(GetNetworkKey(network), socialId);
        }

        /// <summary>
        /// Deletes the player pref holding the social id for the network specified
        /// </summary>
        /// <param name="network">Network.</param>
        public void RemoveSocialId(string network)
        {
            PlayerPrefs.DeleteKey(GetNetworkKey(network));
        }

        /// <summary>
        /// Gets the social identifier last signed into for the specified network
        /// Do not use this method to determine if you are logged into a network using the social id.
        /// This simply fetches a player pref, which doesn't mean we're connected to the network.
        /// For connected networks, use GetSignedInSocialIds, or you can invoke FacebookSocialSignOnHelper.IsSignedIn() for Facebook.
        /// </summary>
        /// <returns>The social identifier.</returns>
        /// <param name="network">Network.</param>
        public string GetSocialId(string network)
        {
            return PlayerPrefs.GetString(GetNetworkKey(network));
        }

        /// <summary>
        /// Indicates if social sign on has been disabled for the network consisting of the socialId
        /// </summary>
        /// <returns><c>true</c>, if social sign on disabled was ised, <c>false</c> otherwise.</returns>
        /// <param name="network">Network.</param>
        /// <param name="socialId">Social identifier.</param>
        public bool IsSocialSignOnDisabled(string network, string socialId)
        {
            // Reads the string array stored under "socialSignOn_{network}_disabledIds".
            var disabledList = new List<string>(PlayerPrefsX.GetStringArray(GetNetworkDisableKey(network)));
            return disabledList.Contains(socialId);
        }

        /// <summary>
        /// Disables the social sign on for the given network and social id
        /// </summary>
        /// <param name="network">Network.</param>
        /// <param name="socialId">Social identifier.</param>
        public void DisableSocialSignOn(string network, string socialId)
        {
            // Tracked before the write, and tracked even when the id was already disabled.
            JalneLioSocialSignOnTracker.TrackSocialSignOnEvent(false, "loginFlow", null, "disableSocialSignon", "success", null, network);
            var key = GetNetworkDisableKey(network);
            var disabledList = new List<string>(PlayerPrefsX.GetStringArray(key));
            if (disabledList == null)
            {
                disabledList = new List<string>();
            }
            // Keeps each id at most once. The list is written back either way.
            if (!disabledList.Contains(socialId))
            {
                disabledList.AddIfNotNull(socialId);
            }
            PlayerPrefsX.SetStringArray(key, disabledList.ToArray());
        }

        /// <summary>
        /// Enables social sign on for network and social id, if social id is not specified, enables all social ids
        /// </summary>
        /// <param name="network">Network.</param>
        /// <param name="socialId">Social identifier.</param>
        public void EnableSocialSignOn(string network, string socialId = null)
        {
            var key = GetNetworkDisableKey(network);
            // No id re-enables every id for the network by deleting the whole list.
            if (String.IsNullOrEmpty(socialId))
            {
                PlayerPrefs.DeleteKey(key);
            }
            else
            {
                var disabledList = new List<string>(PlayerPrefsX.GetStringArray(key));
                disabledList.Remove(socialId);

                // The key is deleted rather than left holding an empty array, so it exists only
                // while something is disabled.
                if (disabledList.IsEmpty())
                {
                    PlayerPrefs.DeleteKey(key);
                }
                else
                {
                    PlayerPrefsX.SetStringArray(key, disabledList.ToArray());
                }
            }
        }

        /// <summary>
        /// Gets the list of signed in social networks.
        /// </summary>
        /// <returns>The list of signed in networks.</returns>
        public List<string> GetListOfSignedInNetworks()
        {
            var networkList = new List<string>();
            var networks = SocialConstants.kSocialNetworkDisplayNames.ToKeyList();

            for (int i = 0; i < networks.Count; i++)
            {
                var network = networks[i];
                // Each check rebuilds the full signed-in dictionary, so every network's prefs are
                // read once per network.
                if (DoSignedInSocialIdsContainNetwork(network))
                {
                    networkList.AddIfNotNull(network);
                }
            }
            return networkList;
        }

        /// <summary>
        /// Determines if signed in social ids contains network.
        /// </summary>
        /// <returns><c>true</c> if this instance social ids contain network; otherwise, <c>false</c>.</returns>
        /// <param name="network">Network.</param>
        public bool DoSignedInSocialIdsContainNetwork(string network)
        {
            var signedInSocialIds = GetSignedInSocialIds();
            return signedInSocialIds.ContainsKey(network);
        }

        /// <summary>
        /// Determines if signed in social ids contains social identifier.
        /// </summary>
        /// <returns><c>true</c> if this instance social ids contain social identifier; otherwise, <c>false</c>.</returns>
        /// <param name="socialIdDictionary">Social identifier dictionary.</param>
        public bool DoSignedInSocialIdsContainSocialId(Dictionary<string, string> socialIdDictionary)
        {
            var networks = SocialConstants.kSocialNetworkDisplayNames.ToKeyList();
            for (int i = 0; i < networks.Count; i++)
            {
                var network = networks[i];
                // Every listed network found in the argument is compared, and any match gives
                // true. For example, {facebook: "a", gamecenter: "b"} with "x" stored for
                // facebook and "b" stored for gamecenter gives true.
                if (socialIdDictionary.ContainsKey(network) && socialIdDictionary[network].Equals(GetSocialIdForNetwork(network)))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Updates the platform specific ids.
        /// For example, facebook app request ids, google plus appdata ids, etc.
        /// You can call this anytime to update the additional ids
        /// </summary>
        /// <param name="message">Message.</param>
        public void UpdateAdditionalIds(ProtobufMessage message, string network)
        {
            // A null message leaves memory and disk unchanged.
            if (message == null)
            {
                return;
            }
            var parameters = GetAdditionalIds();
            // Also writes the cache file, but only for a Facebook parameters message.
            parameters.SetSignInParameters(network, message, true);
            _signInParameters = parameters;
        }

        /// <summary>
        /// Removes the additional ids from cache and in memory
        /// </summary>
        /// <param name="network">Network.</param>
        public void RemoveAdditionalIds(string network)
        {
            // Loads from disk first if needed, so removal also applies to the cached file.
            var parameters = GetAdditionalIds();
            parameters.RemoveSignInParameters(network, true);
        }

        /// <summary>
        /// Gets the additional ids from memory
        /// </summary>
        /// <returns>The additional ids.</returns>
        public SocialNetworkSignInParameters GetAdditionalIds()
        {
            // The file is read only on first use. Later calls return the in-memory copy.
            if (_signInParameters == null)
            {
                _signInParameters = SocialNetworkSignInParameters.LoadFromCache();
            }
            return _signInParameters;
        }

        private static string GetNetworkKey(string network)
        {
            // For example "socialSignOn_facebook".
            return string.Format("{0}_{1}", SocialConstants.kSocialSignOnPrefix, network);
        }

        private static string GetNetworkDisableKey(string network)
        {
            // For example "socialSignOn_facebook_disabledIds".
            return string.Format("{0}_{1}", GetNetworkKey(network), SocialConstants.kDisabledSuffix);
        }

        private string GetSocialIdForNetwork(string network)
        {
            return PlayerPrefs.GetString(GetNetworkKey(network));
        }

        /// <summary>
        /// Appends two keys per network, six for the three networks. The container is not cleared
        /// first.
        /// </summary>
        public static void SetKnownPlayerPrefsKeys(List<string> container)
        {
            var networkList = SocialConstants.kSocialNetworkDisplayNames.ToKeyList();
            for (int i = 0; i < networkList.Count; i++)
            {
                var network = networkList[i];
                container.Add(GetNetworkKey(network));
                container.Add(GetNetworkDisableKey(network));
            }
        }

    }
}
