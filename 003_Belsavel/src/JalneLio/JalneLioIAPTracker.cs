/*
 * Builds in-app purchase funnel records and sends each one as soon as it is built. Every record is
 * a JalneLioIAPTrackData, whose constructor looks up the tracker registered under kCatIAP. The
 * nested Tracker turns a record into a list of strings in the order of its schema. The public
 * methods differ only in which fields they fill and which defaults they apply.
 */
using System;
using System.Collections.Generic;

namespace Belsavel.JalneLio
{
    /// <summary>
    /// Logs the steps of in-app purchase funnels: page views, actions and purchase results.
    /// </summary>
    public static class JalneLioIAPTracker
    {
        /// <summary>
        /// The same string is used by JalneLioIAPTrackData to find its tracker and by
        /// Tracker.kCategory, so changing it here changes both.
        /// </summary>
        public const string kCatIAP = "com.belsavel.prod.iap";

        /// <summary>
        /// A page view always starts a funnel. A null action becomes "Viewed" and a null item id
        /// becomes 0.
        /// </summary>
        public static void TrackPageView(string viewName, string channel, string action = null, int? itemId = null)
        {
            Send(new JalneLioIAPTrackData { IsFunnelStart = true, ViewName = viewName, Channel = channel, Action = action ?? "Viewed", ItemId = itemId ?? 0 });
        }

        /// <summary>
        /// Unlike TrackPageView, this applies no defaults; the caller chooses whether the action
        /// starts a funnel.
        /// </summary>
        public static void TrackAction(string viewName, string action, bool isFunnelStart, string channel, int itemId)
        {
            Send(new JalneLioIAPTrackData { IsFunnelStart = isFunnelStart, ViewName = viewName, Action = action, Channel = channel, ItemId = itemId });
        }

        /// <summary>
        /// A purchase step: its status is "Success" or "Failed" once a result is known
        /// (purchaseSuccessful or transactionSucceeded), "Started" before.
        /// </summary>
        public static void TrackFavorPurchase(string viewId, string productId, string offerId, int purchaseAmount,
            string platformResult = null, bool? purchaseSuccessful = null, int tries = 0, string packageType = null,
            string failureReason = null, bool? transactionSucceeded = null, string transactionType = null, string errorString = null)
        {
            // purchaseSuccessful wins when both flags are set. For example, false with
            // transactionSucceeded true gives "Failed", and both null gives "Started". Channel and
            // ItemId are not set on these records.
            bool? succeeded = purchaseSuccessful ?? transactionSucceeded;
            Send(new JalneLioIAPTrackData
            {
                ViewName = viewId,
                Action = transactionType ?? "Purchase",
                Status = succeeded.HasValue ? (succeeded.Value ? "Success" : "Failed") : "Started",
                ProductId = productId,
                OfferId = offerId,
                PurchaseAmount = purchaseAmount,
                PlatformResult = platformResult,
                Tries = tries,
                PackageType = packageType,
                ErrorInfo = failureReason ?? errorString
            });
        }

        /// <summary>
        /// Each record is sent on its own, right after it is built.
        /// </summary>
        private static void Send(JalneLioIAPTrackData trackData)
        {
            trackData.Send();
        }

        /// <summary>
        /// The tracker of the IAP category, made by S8Logger.
        /// </summary>
        private class Tracker : JalneLioTracker
        {
            public const string kCategory = kCatIAP;

            /// <summary>
            /// The names are in the same order as the values built by ConstructArrayWithTrackData.
            /// A new field needs an entry in both places at the same position.
            /// </summary>
            private static readonly List<string> kSchema = new List<string>
            {
                "IsFunnelStart", "Channel", "ViewName", "Action", "Status", "ItemId", "CurrencyCost", "ProductId",
                "OfferId", "PurchaseAmount", "PlatformResult", "Tries", "PackageType", "ErrorInfo"
            };

            public override Type TrackDataClass
            {
                get { return typeof(JalneLioIAPTrackData); }
            }

            public override List<string> SchemaKeyArray
            {
                get { return kSchema; }
            }

            public override bool UseExtendedTrackId
            {
                get { return true; }
            }

            public override List<string> ConstructArrayWithTrackData(JalneLioTrackData trackingData)
            {
                // A record of any other type yields an empty list.
                var data = trackingData as JalneLioIAPTrackData;
                if (data == null)
                {
                    return new List<string>();
                }
                // Null strings become empty strings, the flag becomes "1" or "0", and numbers use
                // ToString. For example, a page view with no item gives "1" first and "0" at
                // ItemId.
                return new List<string>
                {
                    data.IsFunnelStart ? "1" : "0", data.Channel ?? string.Empty, data.ViewName ?? string.Empty,
                    data.Action ?? string.Empty, data.Status ?? string.Empty, data.ItemId.ToString(), data.CurrencyCost.ToString(),
                    data.ProductId ?? string.Empty, data.OfferId ?? string.Empty, data.PurchaseAmount.ToString(),
                    data.PlatformResult ?? string.Empty, data.Tries.ToString(), data.PackageType ?? string.Empty, data.ErrorInfo ?? string.Empty
                };
            }
        }
    }
}
