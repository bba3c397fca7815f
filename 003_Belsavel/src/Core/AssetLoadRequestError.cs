/*
 * Stands for a load request that has already failed. It reports itself finished with progress 1,
 * returns the message given to its constructor as its error, and returns default(T) for any asset
 * type asked for.
 */
using System;
using UnityEngine;

namespace Belsavel.Core {
    public class AssetLoadRequestError : AssetLoadRequest {
        string _errorMessage;

        public AssetLoadRequestError(string errorMessage) {
            _errorMessage = errorMessage;
        }

        public override T Asset<T>() {
            return default(T);
        }

        public override string Error {
            get {
                return _errorMessage;
            }
        }

        public override bool IsFinished {
            get {
                return true;
            }
        }

        public override float Progress {
            get {
                return 1f;
            }
        }
    }
}
