/*
 * Collects download statistics for the server. ShouldTrackDownload is true only for asset bundle
 * downloads that are not already cached. While tracking is on, ProcessCompletedDownload sums the
 * bytes of successful downloads and records the file names of successful and failed ones.
 * FlushData hands out a copy of the totals and resets them; stopping tracking also resets them.
 */
using System.Collections.Generic;
using System.IO;
using Belsavel.Core;
using Belsavel.PerformanceTracking.ChangeEvents;
using UnityEngine;

namespace Belsavel.PerformanceTracking
{
    public class DownloadServerTracker : MonoBehaviour
    {
        /// <summary>
        /// Static and not const, so it can be changed at runtime; it caps each list.
        /// </summary>
        public static int kMaxSamples = 1000;

        public bool IsTrackingEnabled { get; private set; }

        private int bytesDownloaded = 0;
        private List<string> filesDownloaded = new List<string>();
        private List<string> failedDownloads = new List<string>();

        private void Awake()
        {
            ResetTracking();
        }

        public bool HasData()
        {
            return filesDownloaded.Count > 0 || failedDownloads.Count > 0;
        }

        public bool ShouldTrackDownload(Download download)
        {
            AssetBundleDownload abDownload = download as AssetBundleDownload;
            if (abDownload != null)
            {
                // The cache check uses the URL's file name together with the bundle's hash; other
                // download types always return false.
                if (!DownloadManager.Instance.IsAssetBundleCached(Path.GetFileName(abDownload.Url), abDownload.Hash))
                {
                    return true;
                }
            }

            return false;
        }

        public void ProcessCompletedDownload(Download download)
        {
            // Recording stops for both lists once either one reaches kMaxSamples; at 1000
            // failures, no more successes are counted either.
            if (!IsTrackingEnabled || filesDownloaded.Count >= kMaxSamples || failedDownloads.Count >= kMaxSamples)
            {
                return;
            }

            // A non-null Error marks a failure; failed downloads add no bytes.
            if (download.Error != null)
            {
                failedDownloads.Add(Path.GetFileName(download.Url));
            }
            else
            {
                bytesDownloaded += download.BytesDownloaded;
                filesDownloaded.Add(Path.GetFileName(download.Url));
            }
        }

        #region Tracking toggling

        protected void StopTracking()
        {
            IsTrackingEnabled = false;

            ResetTracking();
        }

        protected void StartTracking()
        {
            // Starting while already on resets the collected data before turning tracking back on.
            if (IsTrackingEnabled)
            {
                StopTracking();
            }

            IsTrackingEnabled = true;
        }

        public void SetEnableTracking(bool enabled)
        {
            if (IsTrackingEnabled != enabled)
            {
                if (enabled)
                {
                    StartTracking();
                }
                else
                {
                    StopTracking();
                }
            }
        }

        #endregion

        public void ResetTracking()
        {
            bytesDownloaded = 0;
            filesDownloaded.Clear();
            failedDownloads.Clear();
        }
    
        public DownloadSampleMessage FlushData()
        {
            if (!HasData())
            {
                return null;
            }

            DownloadSampleMessage dsMessage = new DownloadSampleMessage();

            dsMessage.bytesDownloaded = bytesDownloaded;
            // New lists are used so the ResetTracking below does not empty the message's lists.
            dsMessage.filesDownloaded = new List<string>();
            dsMessage.filesDownloaded.AddRange(filesDownloaded);
            dsMessage.failedDownloads = new List<string>();
            dsMessage.failedDownloads.AddRange(failedDownloads);
            
            ResetTracking();

            return dsMessage;
        }
    }
}
