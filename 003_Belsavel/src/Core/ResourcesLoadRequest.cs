/*
 * Presents an already loaded Resources object as a completed AssetLoadRequest.
 */
using System;
using UnityEngine;

namespace Belsavel.Core {
	public class ResourcesLoadRequest : AssetLoadRequest {
		protected UnityEngine.Object obj;

		public ResourcesLoadRequest( UnityEngine.Object obj ) {
			this.obj = obj;
		}

		public override string Error {
			get {
				return null;
			}
		}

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

		/// <summary>
		/// Null when the object is null or not a T, for example when the resource was not found.
		/// </summary>
		public override T Asset<T>() {
			return obj as T;
		}
	}
}
