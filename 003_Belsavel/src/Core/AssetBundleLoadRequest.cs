/*
 * Wraps an object that is already loaded as an AssetLoadRequest.
 */
using System;
using UnityEngine;

namespace Belsavel.Core {
	public class AssetBundleLoadRequest : AssetLoadRequest {

		public AssetBundleLoadRequest( UnityEngine.Object obj ) {
			Obj = obj;
		}

		protected UnityEngine.Object Obj { get; private set; }

		public override string Error {
			get {
				return null;
			}
		}

		/// <summary>
		/// Because the object is passed in already loaded, the request is always finished, has
		/// progress 1 and never reports an error.
		/// </summary>
		public override bool IsFinished {
			get {
				return true;
			}
		}

		public override float Progress {
			get {
				return 1.0f;
			}
		}

		public override T Asset<T>() {
			return Obj as T;
		}
	}
}
