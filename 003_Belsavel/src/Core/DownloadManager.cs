using System.Collections.Generic;
using UnityEngine;

namespace Belsavel.Core
{
	/// <summary>
	/// Starts downloads of URLs (http or local files). With the cache on, a URL already fetched
	/// without error is answered from the earlier request.
	/// </summary>
	public class DownloadManager : Singleton<DownloadManager>
	{
		private readonly Dictionary<string, object> _requests = new Dictionary<string, object>();

		public DownloadRequest<T> DownloadAsset<T>(string url, bool useCache = true) where T : class
		{
			if (string.IsNullOrEmpty(url))
			{
				return new DownloadRequestError<T>("No URL given");
			}
			object cached;
			string key = typeof(T).Name + "|" + url;
			if (useCache && _requests.TryGetValue(key, out cached))
			{
				var previous = (DownloadRequest<T>)cached;
				if (!previous.IsFinished || string.IsNullOrEmpty(previous.Error))
				{
					return previous;
				}
			}
			var request = new DownloadRequest<T>(new Download(url));
			_requests[key] = request;
			return request;
		}

		/// <summary>
		/// True when the bundle is on this device; a valid hash must also match its content.
		/// </summary>
		public bool IsAssetBundleCached(string bundleName, Hash128 hash)
		{
			if (!AssetManager.Instance.IsBundleCached(bundleName))
			{
				return false;
			}
			return !hash.isValid || AssetManager.Instance.GetAssetBundleHash(bundleName).Equals(hash);
		}
	}
}
