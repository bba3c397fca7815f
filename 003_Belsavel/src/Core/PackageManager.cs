using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Belsavel.Core
{
	/// <summary>
	/// Downloads the content packages the reporter finds eligible, one at a time in the order the
	/// assistant gives; packages that require a forced download are left to an explicit request.
	/// A bundle shipped in the local bundle folder is opened to check it; a bundle that no
	/// manifest lists fails, and so does its package.
	/// </summary>
	public class PackageManager : Singleton<PackageManager>
	{
		private IPackageReporter _reporter;
		private IPackageManagerAssistant _assistant;
		private readonly HashSet<string> _downloaded = new HashSet<string>();
		private readonly ICriterion<IPackage> _autoDownload = new CriterionShouldAutoDownloadPackage<IPackage>();
		private bool _isDownloading;
		private bool _restartRequested;

		public void RegisterPackageReporter(IPackageReporter reporter)
		{
			_reporter = reporter;
		}

		public void RegisterPackageManagerAssistant(IPackageManagerAssistant assistant)
		{
			_assistant = assistant;
		}

		public bool PackageExists(string packageName)
		{
			return _reporter != null && packageName != null && _reporter.Packages.ContainsKey(packageName);
		}

		public bool IsDownloaded(string packageName)
		{
			return packageName != null && _downloaded.Contains(packageName);
		}

		public void StartDownloading()
		{
			if (_reporter == null)
			{
				return;
			}
			if (_isDownloading)
			{
				_restartRequested = true;
				return;
			}
			_isDownloading = true;
			CoroutineHelper.StartCoroutine(DownloadEligiblePackages());
		}

		private IEnumerator DownloadEligiblePackages()
		{
			do
			{
				_restartRequested = false;
				var eligible = new List<IPackage>();
				foreach (var package in _reporter.PackagesEligibleForDownload.Values)
				{
					if (!_downloaded.Contains(package.Name) && _autoDownload.IsCriterionMet(package))
					{
						eligible.Add(package);
					}
				}
				IList<IPackage> ordered = _assistant != null ? _assistant.PrioritizePackages(eligible) : eligible;
				foreach (var package in ordered)
				{
					yield return CoroutineHelper.StartCoroutine(DownloadPackage(package));
				}
			}
			while (_restartRequested);
			_isDownloading = false;
		}

		public IEnumerator DownloadPackage(IPackage package)
		{
			bool failed = false;
			foreach (var bundleName in package.Bundles)
			{
				if (AssetManager.Instance.GetCachedLoader(bundleName) != null)
				{
					continue;
				}
				var request = AssetManager.Instance.CacheLoader(bundleName, true, false);
				while (!request.IsFinished)
				{
					yield return null;
				}
				if (!string.IsNullOrEmpty(request.Error))
				{
					Debug.LogWarning("PackageManager: bundle " + bundleName + " of package " + package.Name + " failed: " + request.Error);
					failed = true;
				}
			}
			if (!failed)
			{
				_downloaded.Add(package.Name);
			}
		}
	}
}
