/*
 * Stands in for an asset load that starts later: until DelayedLoadRequest is set, it reports
 * unfinished, zero progress, no error and a null asset, then forwards each query to the inner
 * request. CancelRequest overrides all of this: the request counts as finished with a fixed error,
 * zero progress and a null asset, even if an inner request was assigned.
 */
using System;

namespace Belsavel.Core
{
    public class DelayedAssetLoadRequest : AssetLoadRequest
    {
        private const string kCancelError = "Error: Canceled before delayed load request started";

        private bool _canceled;
        private string _assetName;

        public DelayedAssetLoadRequest(string assetName)
        {
            _assetName = assetName;
        }

        public string AssetName
        {
            get { return _assetName; }
        }

        /// <summary>
        /// Assigned when the real load starts; it may be set after cancellation, but it is then
        /// ignored.
        /// </summary>
        public AssetLoadRequest DelayedLoadRequest { get; set; }

        public override string Error
        {
            get
            {
                if (_canceled)
                {
                    return kCancelError;
                }
                else if (DelayedLoadRequest != null)
                {
                    return DelayedLoadRequest.Error;
                }

                return null;
            }
        }

        public override bool IsFinished
        {
            get { return _canceled || (DelayedLoadRequest != null && DelayedLoadRequest.IsFinished); }
        }

        public override float Progress
        {
            get
            {
                if (_canceled || DelayedLoadRequest == null)
                {
                    return 0.0f;
                }

                return DelayedLoadRequest.Progress;
            }
        }

        public override T Asset<T> ()
        {
            if (!_canceled && DelayedLoadRequest != null)
            {
                return DelayedLoadRequest.Asset<T>();
            }

            return null;
        }

        public void CancelRequest()
        {
            _canceled = true;
        }
    }
}
