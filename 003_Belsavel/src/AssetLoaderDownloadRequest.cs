/*
 * Adapts a DownloadRequest for an AssetBundle to the AssetLoadRequest interface, forwarding Error,
 * IsFinished and Progress straight to the wrapped download.
 */
using System;
using UnityEngine;
using Belsavel.Core;

public class AssetLoaderDownloadRequest : AssetLoadRequest {
    public AssetLoaderDownloadRequest(DownloadRequest<AssetBundle> downloadRequest) {
		DownloadRequest = downloadRequest;
    }

    private DownloadRequest<AssetBundle> DownloadRequest { get; set; }

    public override string Error {
		get {
			return DownloadRequest.Error;
		}
	}

	public override bool IsFinished {
		get {
			return DownloadRequest.IsFinished;
		}
	}

	public override float Progress {
		get {
			return DownloadRequest.Progress;
		}
	}

	public override T Asset<T>() {
		// The bundle is returned only when T is exactly AssetBundle; any other T, base types
		// included, gets default.
		if (typeof(T).Equals(typeof(AssetBundle))) {
			return DownloadRequest.DownloadAsset as T;
		}

		return default(T);
	}
}
