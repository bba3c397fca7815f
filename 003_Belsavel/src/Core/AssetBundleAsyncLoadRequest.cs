/*
 * Wraps a Unity AssetBundleRequest as an AssetLoadRequest, reading completion and progress from
 * it.
 */
using System;
using UnityEngine;

namespace Belsavel.Core {
	public class AssetBundleAsyncLoadRequest : AssetLoadRequest {

		public AssetBundleAsyncLoadRequest( AssetBundleRequest request ) {
			AssetRequest = request;
		}

		protected AssetBundleRequest AssetRequest { get; set; }

		public override string Error {
			get {
				// No error is ever reported.
				return null;
			}
		}

		public override bool IsFinished {
			get {
				return AssetRequest.isDone;
			}
		}

		public override float Progress {
			get {
				return AssetRequest.progress;
			}
		}

		/// <summary>
		/// Null when the loaded asset is not a T.
		/// </summary>
		public override T Asset<T>() {
			return (AssetRequest.asset) as T;
		}
	}
}
