/*
 * Builds a name-keyed dictionary of package objects from ContentPackages on first access, and a
 * second dictionary of the packages the current user may download, caching both. The eligible set
 * is recomputed only when the user level differs from the one last used, when a package name has
 * been forced eligible, or when a game-context update touches ContentPackages, which also drops
 * the package cache. While AppConstants is loaded and the user is below its minimum download
 * level, the eligible set is returned as last built, without a rebuild.
 */
using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.Game
{
    /// <summary>
    /// Builds package objects lazily from ContentPackages. The eligible set is rebuilt only when
    /// the user level changes, a package is forced eligible, or ContentPackages is updated.
    /// </summary>
    public class AppPackageReporter : Belsavel.Core.IPackageReporter
    {
        /// <summary>
        /// Starts at 0, so the first read at any other level rebuilds; at level 0 with no forced
        /// names or context update, the first read returns the empty dictionary.
        /// </summary>
        private int _oldUserLevel;
        /// <summary>
        /// Set by AddPackageToEligibleDownloads and by a ContentPackages update; while set, a read
        /// of PackagesEligibleForDownload past the level gate rebuilds the set.
        /// </summary>
        private bool _shouldUpdateEligiblePackages = false;
        /// <summary>
        /// Names made eligible whatever their MinLevel; they only take effect on a rebuild, not
        /// while the user is below the minimum download level.
        /// </summary>
        private HashSet<string> _packageNamesToDownloadNow = new HashSet<string>();

        /// <summary>
        /// Null means not built; the Packages getter rebuilds it from ContentPackages on its next
        /// read.
        /// </summary>
        private Dictionary<string, IPackage> _packages;
        /// <summary>
        /// The same instance is cleared and refilled on each rebuild, so a caller holding the
        /// returned dictionary sees later changes.
        /// </summary>
        private Dictionary<string, IPackage> _packagesEligibleForDownload = new Dictionary<string, IPackage>();

        // Constructor
        public AppPackageReporter()
        {
            // The handler drops both caches when ContentPackages changes.
            Core.GameContext.GameContextController.OnGameContextUpdated += HandleOnGameContextUpdated;
        }

        // IPackageReporter
        public IDictionary<string, IPackage> Packages
        {
            get
            {
                if (_packages == null)
                {
                    // If ContentPackages has no list, this empty dictionary is cached and stays
                    // until a ContentPackages update clears it.
                    _packages = new Dictionary<string, IPackage>();
                    if (ContentPackages.Instance.Packages != null)
                    {
                        for (int i = 0; i < ContentPackages.Instance.Packages.Count; i++)
                        {
                            var packageMessage = ContentPackages.Instance.Packages[i];
                            if (packageMessage != null)
                            {
                                var package = new Package(packageMessage);
                                // Null messages are skipped, and a later message with the same
                                // name replaces an earlier one.
                                _packages[package.Name] = package;
                            }
                        }
                    }
                }

                return _packages;
            }
        }

        public IDictionary<string, IPackage> PackagesEligibleForDownload
        {
            get
            {
                int currentUserLevel = UserInfo.Instance.Level;

                //we don't load AppConstants until the game is actually started. Sometimes (Crash reports, for instance) we won't have them.
                if (AppConstants.IsAvailable() && currentUserLevel < AppConstants.Instance.MinPackageDownloadLevel)
                {
                    // Returns early without touching _oldUserLevel, so once the user reaches the
                    // minimum, the level difference still forces a rebuild.
                    return _packagesEligibleForDownload;
                }
                
                if (_shouldUpdateEligiblePackages || currentUserLevel != _oldUserLevel)
                {
                    _packagesEligibleForDownload.Clear();
                    _oldUserLevel = currentUserLevel;

                    // Goes through the Packages property so a cache dropped by a context update is
                    // rebuilt first.
                    foreach (var package in Packages)
                    {
                        bool isPackageEligible = false;

                        // For example, at level 5 a package with MinLevel 7 is included only if
                        // its name was passed to AddPackageToEligibleDownloads.
                        if (currentUserLevel >= package.Value.MinLevel)
                        {
                            isPackageEligible = true;
                        }
                        else if (_packageNamesToDownloadNow.Contains(package.Value.Name))
                        {
                            isPackageEligible = true;
                        }

                        if (isPackageEligible)
                        {
                            _packagesEligibleForDownload[package.Value.Name] = package.Value;
                        }
                    }
                }

                return _packagesEligibleForDownload;
            }
        }

        public void AddPackageToEligibleDownloads(string packageName)
        {
            // A name already added returns early and leaves the flag unchanged.
            if (_packageNamesToDownloadNow.Contains(packageName))
            {
                return;
            }
            
            _packageNamesToDownloadNow.Add(packageName);
            _shouldUpdateEligiblePackages = true;
        }

        // Events

        private void HandleOnGameContextUpdated(Dictionary<string, object> updatedKeys)
        {
            if (updatedKeys.ContainsKey("ContentPackages"))
            {
                // Clearing the cache makes the next Packages read build from the updated
                // ContentPackages.
                _packages = null;
                _shouldUpdateEligiblePackages = true;
            }
        }

    }
}
