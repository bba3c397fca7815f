/*
 * Reports failed API requests as tracking events. The constructor subscribes to the API's
 * request-error event, so each error runs LogConnectionError. That method asks S8Logger for a
 * ConnectionErrorTrackData of this category, copies the request and response details into it and
 * calls Send. The schema key list and ConstructArrayWithTrackData must stay in step: the value at
 * each index is labeled by the key at the same index, twelve of each.
 */
using System.Collections.Generic;
using Belsavel.Core.API;
using Belsavel.JalneLio;

namespace Belsavel.Core
{
    public class ConnectionErrorTracker : JalneLioTracker
    {
        public const string CAT_CONNECTION_ERROR = "com.belsavel.prod.connection_error";
        private List<string> _schemaKeyArray;

        public ConnectionErrorTracker()
        {
            // Subscribing here means reporting starts as soon as the tracker is constructed; the
            // shown code has no separate start call.
            StormAPILocator.GetAPI().APIRequestError += HandleAPIRequestError;
        }

        private static void LogConnectionError(IAPIRequest request, ResponseMessage responseMessage)
        {
            ConnectionErrorTrackData connectionErrorData = S8Logger.Instance.GetTrackDataWithCategory<ConnectionErrorTrackData>(CAT_CONNECTION_ERROR);
            // On a null result the error is not recorded and nothing is sent.
            if (connectionErrorData == null)
            {
                return;
            }

            IStormAPI stormAPI = StormAPILocator.GetAPI();

            connectionErrorData.method = request.RequestMessage.method;
            connectionErrorData.errorType = (int)responseMessage.ErrorMessage.errorType;
            connectionErrorData.code = responseMessage.ErrorMessage.code;
            connectionErrorData.message = responseMessage.ErrorMessage.message;
            connectionErrorData.isConnectionError = responseMessage.ErrorMessage.IsConnectionError;
            connectionErrorData.isMaintenanceError = responseMessage.ErrorMessage.IsMaintenanceError;
            // isSyncError comes from the call result's clearLocalData flag, not from the error
            // message.
            connectionErrorData.isSyncError = responseMessage.callResult.clearLocalData;
            connectionErrorData.forceConnectionErrorDialog = responseMessage.ForceConnectionErrorDialog;
            connectionErrorData.numConnectionErrors = request.RequestMessage.numConnectionErrors;
            connectionErrorData.requestStartTime = request.RequestMessage.requestTime;
            // currentTime is taken when the error is logged, alongside the request's start time
            // and the configured timeout.
            connectionErrorData.currentTime = TimeUtils.Now;
            connectionErrorData.requestTimeout = stormAPI.ApiConfig.RequestTimeout;

            connectionErrorData.Send();
        }

        public override System.Type TrackDataClass
        {
            get { return typeof(ConnectionErrorTrackData); }
        }

        public override List<string> SchemaKeyArray
        {
            get
            {
                // Built once on first read and cached. The order here is the column order, so a
                // new field needs its key here and its value at the same index in
                // ConstructArrayWithTrackData.
                if (_schemaKeyArray == null)
                {
                    _schemaKeyArray = new List<string> {
                        "Method",
                        "ErrorType",
                        "Code",
                        "Message",
                        "IsConnectionError",
                        "IsMaintenanceError",
                        "IsSyncError",
                        "ForceConnectionErrorDialog",
                        "NumConnectionErrors",
                        "RequestStartTime",
                        "CurrentTime",
                        "RequestTimeout"
                    };
                }

                return _schemaKeyArray;
            }
        }
        
        public override bool UseExtendedTrackId
        {
            get { return true; }
        }

        public override List<string> ConstructArrayWithTrackData(JalneLioTrackData trackingData)
        {
            ConnectionErrorTrackData data = trackingData as ConnectionErrorTrackData;

            // Any other track data type yields an empty list rather than a partial row.
            if (data == null)
            {
                return new List<string>();
            }

            // Values follow the SchemaKeyArray order exactly; message goes in as it is, and every
            // other field is turned into a string with ToString.
            List<string> valueArray = new List<string> {
                data.method.ToString(),
                data.errorType.ToString(),
                data.code.ToString(),
                data.message,
                data.isConnectionError.ToString(),
                data.isMaintenanceError.ToString(),
                data.isSyncError.ToString(),
                data.forceConnectionErrorDialog.ToString(),
                data.numConnectionErrors.ToString(),
                data.requestStartTime.ToString(),
                data.currentTime.ToString(),
                data.requestTimeout.ToString()
            };

            return valueArray;
        }

        private void HandleAPIRequestError(IAPIRequest request, ResponseMessage responseMessage)
        {
            LogConnectionError(request, responseMessage);
        }
    }
}
