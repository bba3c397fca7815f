/*
 * Reports a failed download as a tracking event: LogDownloadError fetches a DownloadErrorTrackData
 * for the download-error category from the S8Logger instance, fills in the URL and message, and
 * sends it. The overrides tell the JalneLioTracker base which data type this tracker handles and
 * turn that data into a value list whose order matches SchemaKeyArray.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.JalneLio;

namespace Belsavel.Core.AssetManagement
{
    /// <summary>
    /// Provides methods and constants for tracking download errors.
    /// </summary>
    public class DownloadErrorTracker : JalneLioTracker
    {
        #region Tracking Categories
        public const string CAT_DOWNLOAD_ERROR = "com.belsavel.prod.download_error";
        #endregion

        private List<string> _schemaKeyArray;

        public static void LogDownloadError(string fileUrl, string errorMessage)
        {
            var trackData = S8Logger.Instance.GetTrackDataWithCategory<DownloadErrorTrackData>(CAT_DOWNLOAD_ERROR);
            if (trackData == null)
            {
                // Not available, probably just in a scene with no S8Logger.
                return;
            }
            trackData.fileUrl = fileUrl;
            trackData.errorMessage = errorMessage;
            trackData.Send();
        }

        public override Type TrackDataClass
        {
            get
            {
                return typeof (DownloadErrorTrackData);
            }
        }


        public override List<string> SchemaKeyArray
        {
            get
            {
                // Built once on first read and then reused; its two keys must stay in the same
                // order as the values returned by ConstructArrayWithTrackData.
                if (_schemaKeyArray == null)
                {
                    _schemaKeyArray = new List<string>
                    {
                        "FileUrl",
                        "ErrorMessage",
                    };
                }
                return _schemaKeyArray;
            }
        }

        public override bool UseExtendedTrackId
        {
            get
            {
                return true;
            }
        }

        public override List<string> ConstructArrayWithTrackData(JalneLioTrackData trackingData)
        {
            var data = trackingData as DownloadErrorTrackData;
            // Data of any other type yields an empty list rather than an exception.
            if (data == null)
            {
                return new List<string>();
            }
            return new List<string>
            {
                data.fileUrl,
                data.errorMessage
            };
        }
    }

    
    public class DownloadErrorTrackData : JalneLioTrackData
    {
        public string fileUrl;
        public string errorMessage;
    }
}
