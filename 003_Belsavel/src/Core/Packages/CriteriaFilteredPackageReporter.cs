/*
 * Reports the packages of an IPackageProvider and the subset eligible for download. Packages is
 * built lazily from the provider's list, keyed by name, and PackagesEligibleForDownload is
 * recomputed only when a dirty flag is set, by testing each package against a combined criteria
 * object. Names passed to AddPackageToEligibleDownloads are kept permanently and re-resolved into
 * the force-download criterion whenever the package map is rebuilt. UpdateEligiblePackages drops
 * both caches, so the next read goes back to the provider.
 */
using System.Collections.Generic;

namespace Belsavel.Core.Packages
{
    /// A criteria filtered package reporter reports packages of an IPackageProvider filtered by criteria
    public class CriteriaFilteredPackageReporter : IPackageReporter
    {
        // private variables
        private Criteria<IPackage> _downloadCriteria;
        private Criteria<IPackage> _packageDownloadCriteria;
        private Dictionary<string, IPackage> _packages = null;
        private readonly HashSet<string> _forceDownloadPackageNames = new HashSet<string>();
        /// <summary>
        /// Holds the package objects currently forced in; it is refilled from
        /// _forceDownloadPackageNames on every rebuild of _packages.
        /// </summary>
        private CriterionEntityInSet<IPackage> _forceDownloadPackageCriterion = new CriterionEntityInSet<IPackage>();
        private readonly Dictionary<string, IPackage> _packagesEligibleForDownload = new Dictionary<string, IPackage>();	
        
        // private fields
        private IPackageProvider _provider; /**< package provider */
        private bool _shouldUpdateEligiblePackages;
        
        /// \param provider package provider
        public CriteriaFilteredPackageReporter(IPackageProvider provider)
        {
            _shouldUpdateEligiblePackages = true;
            _provider = provider;

            // Starts from DownloadCriteria, then chains the auto-download criterion with And and
            // the force-download set with Or; that set is the same object later calls add packages
            // to.
            _packageDownloadCriteria = new Criteria<IPackage>(DownloadCriteria);
            _packageDownloadCriteria.And(new CriterionShouldAutoDownloadPackage<IPackage>());
            _packageDownloadCriteria.Or(_forceDownloadPackageCriterion);
        }
        
        /// indicates whether or not there are dependency packages
        public bool IncludeDependencies { 
            get {
                return false;
            } 
        }
        
        public Criteria<IPackage> DownloadCriteria {
            get {
                // Created on first read, and the constructor reads it, so it is never null
                // afterwards.
                if (_downloadCriteria == null)
                {
                    _downloadCriteria = new Criteria<IPackage>();
                }
                return _downloadCriteria;
            }
        }

        /// key: package name, value: package
        public IDictionary<string, IPackage> Packages {
            get {
                if (_packages == null)
                {
                    InitializePackages();
                }
                return _packages;
            }
        }

        /// key: package name, value: package
        public IDictionary<string, IPackage> PackagesEligibleForDownload {
            get {
                if (_shouldUpdateEligiblePackages)
                {
                    // The flag is cleared before recomputing, and the same dictionary instance is
                    // cleared and refilled, so a caller holding it sees each update.
                    _shouldUpdateEligiblePackages = false;
                    InitializeEligablePackages();
                }
                return _packagesEligibleForDownload ;
            }
        }
    	
    	/// Adds the specified package to the list of eligible downloads, regardless of whether its parent
    	/// group conforms to the selection criteria
    	/// \param packageName package name
    	public void AddPackageToEligibleDownloads(string packageName)
    	{
    		// The name is recorded even when no such package exists yet, so it still takes effect
    		// after a later rebuild finds it; only a newly forced known package marks the eligible
    		// set dirty.
    		_forceDownloadPackageNames.Add(packageName);
    		if (!Packages.ContainsKey(packageName))
    		{
                return;
    		}

    		IPackage package = Packages[packageName];
    		if (_forceDownloadPackageCriterion.IsCriterionMet(package))
    		{
                return;
    		}

    		_forceDownloadPackageCriterion.Entities.Add(package);
            _shouldUpdateEligiblePackages = true;
    	}

        public void UpdateEligiblePackages()
        {
            _packages = null;
            _shouldUpdateEligiblePackages = true;
        }
        
        /// resets self data
        private void InitializePackages()
        {
            // _packages is assigned before the force criterion is rebuilt, so the Packages reads
            // inside it do not recurse; a null provider leaves the map empty, and a repeated name
            // keeps the last package.
            _packages = new Dictionary<string, IPackage>();
            if (_provider != null)
            {
                IList<IPackage> packages = _provider.PackageList;
                for (int index = 0; index < packages.Count; index++)
                {
                    IPackage package = packages[index];
                    _packages[package.Name] = package;
                }
            }
            InitializeForceDownloadPackageCriteria();
        }

        private void InitializeForceDownloadPackageCriteria()
        {
            _forceDownloadPackageCriterion.Entities.Clear();
            foreach(string packageName in _forceDownloadPackageNames) {
                if (!Packages.ContainsKey(packageName)) 
                {
                    continue;
                }
                IPackage package = Packages[packageName];
                _forceDownloadPackageCriterion.Entities.Add(package);
            }
        }

        private void InitializeEligablePackages()
        {
            _packagesEligibleForDownload.Clear();
            foreach (var p in Packages) {
                IPackage package = p.Value;
                if (!_packageDownloadCriteria.IsCriterionMet(package)) {
                    continue;
                }

                _packagesEligibleForDownload[package.Name] = package;
            }
        }

    }
}
