using System.Collections;
using System.Collections.Generic;
using S8;
using Belsavel.Core.Initialization;
using UnityEngine;
using UnityEngine.Assertions;
using UnityEngine.SceneManagement;

namespace Belsavel.Core
{

using S8.Protobuf;

class AssetBundleCachePrimer : MonoBehaviour, IInitializable
{
	private const string kClientVersionPrimedKey = "ClientVersionPrimed";
	// We do not want to saturate any one CDN with more than 10 concurrent
	// connections (including UnityWebRequest connections) at any given time.
	// Each known CDN has at least 10 available connections.
	private const int kMaxConcurrentLoads = 10;

	private bool _alreadyStartedInitializing;
	private int _assetsPrimed = 0;
	private int _totalAssetsToPrime = 0;

	private Queue<string> _assetBundlesToPrime;

	public static CriteriaNotifier CachePrimingStartInterceptor = new CriteriaNotifier();

	public AssetBundleCachePrimer() {
	}

	public string InitializeErrorMessage { get { return null;}}
	public bool InitializedFailed { get { return false; } }

	public bool IsInitialized { get { return IsPrimingFinished(); } }

	public void Initialize() {
		if (_alreadyStartedInitializing) { return; }
		_alreadyStartedInitializing = true;

		if (IsPrimingFinished()) { return; }
		RegisterForPrimingOrStartIfNeeded();
	}

	public void InitializeBeforeLogin() {
		Initialize();
	}

	#region MonoBehavior callbacks

	private void Awake() {
		CachePrimingStartInterceptor.CriteriaIsMetUpdated += HandleStartInterceptorUpdated;
	}

	private void OnDestroy () {
		CachePrimingStartInterceptor.CriteriaIsMetUpdated -= HandleStartInterceptorUpdated;
	}

	private void HandleStartInterceptorUpdated(ICriteriaNotifier criteria) {
		if (!CachePrimingStartInterceptor.IsCriteriaMet)
		{
			return;
		}
		CachePrimingStartInterceptor.CriteriaIsMetUpdated -= HandleStartInterceptorUpdated;
		TryStartCachePriming();
	}

	#endregion

	#region Prime Asset Bundles

	private bool IsPrimingFinished() {
		string clientVersionPrimed = PlayerPrefs.GetString(kClientVersionPrimedKey);
		return !string.IsNullOrEmpty(clientVersionPrimed)
			&& clientVersionPrimed.Equals(AppConfig.Instance.Version);
	}

	private void SetPrimingFinished() {
		PlayerPrefs.SetString(kClientVersionPrimedKey, AppConfig.Instance.Version);
	}

	private void RegisterForPrimingOrStartIfNeeded() {
		if (AssetManager.IsInstantiated() && AssetManager.Instance.IsInitialized) {
			TryStartCachePriming();
		} else {
			AssetManager.OnClientManifestPreloaded += TryStartCachePriming;
		}
	}

	private void TryStartCachePriming() {
		if (IsPrimingFinished())
		{	return;	}
		if (!CachePrimingStartInterceptor.IsCriteriaMet)
		{	return;	}
		AssetManager.OnClientManifestPreloaded -= TryStartCachePriming;
		HashSet<string> bundlesToPrime = AssetManager.Instance.GetStreamingAssetBundleNames();
		_assetBundlesToPrime = new Queue<string>(bundlesToPrime);
		CoroutineHelper.StartCoroutine(PrimeAssetBundles());
	}

	private IEnumerator PrimeAssetBundles() {
		// Wait until the cache is ready
		// WWW and UnityWebRequest use the same system so it should be safe to use either one to check this.
		while (!Caching.ready)
			yield return null;

		for (int i=0; i < kMaxConcurrentLoads; i++) {
			PrimeNextBundle();
		}
	}

	private void PrimeNextBundle()
	{
		if (_assetBundlesToPrime.IsEmpty())
		{
			if (_assetsPrimed >= _totalAssetsToPrime)
			{
				SetPrimingFinished();
			}
			return;
		}
		string nextBundleName = _assetBundlesToPrime.Dequeue();
		CoroutineHelper.StartCoroutine(PrimeAssetBundle(nextBundleName));
	}

	private IEnumerator PrimeAssetBundle(string assetBundleName) {
		var cachedAssetLoader = AssetManager.Instance.GetCachedLoader(assetBundleName);
		if (cachedAssetLoader != null) {
			// it's already in cacahe.
			PrimeNextBundle();
			yield break;
		}

		var bundleURL = AssetManager.Instance.GetAssetBundleLocation(assetBundleName);
		if (bundleURL == null) {
			PrimeNextBundle();
			yield break;
		}
		var bundleHash = AssetManager.Instance.GetAssetBundleHash(assetBundleName);

		_totalAssetsToPrime++;
		var www = WWW.LoadFromCacheOrDownload(bundleURL, bundleHash);
		yield return www;
		_assetsPrimed++;

		if (!string.IsNullOrEmpty(www.error)) {
			Debug.LogWarningFormat ("Unable to cache asset bundle {0}. Error: {1}\n", bundleURL, www.error);
		} else if (www.assetBundle != null) {
			www.assetBundle.Unload(false);
		}

		#if UNITY_EDITOR
		Belsavel.Debug.LogFormat("Cache Priming Progress for Asset Bundle {0}: {1} / {2}", assetBundleName, _assetsPrimed, _totalAssetsToPrime);
		#endif

		PrimeNextBundle();
	}
    #endregion
}

}
