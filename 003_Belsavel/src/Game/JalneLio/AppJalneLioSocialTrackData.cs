/*
 * Holds the values for one social tracking event as settable properties on top of
 * JalneLioTrackData; nothing here computes or checks them, so unset strings stay null, counts stay
 * zero and IsFunnelStart stays false.
 */
using UnityEngine;
using Belsavel.Core;
using Belsavel.RewardedVideoAds;
using Belsavel.Items;
using Belsavel.JalneLio;

namespace Belsavel.Game.JalneLio
{
    public class AppJalneLioSocialTrackData : JalneLioTrackData
    {
        public string Funnel { get; set; }
        public string Channel { get; set; }
        public string ChannelContext { get; set; }
        public string ViewName { get; set; }
        public string Action { get; set; }
        public string Status { get; set; }
        public string ViewDetail { get; set; }
        public int DaysToCollect { get; set; }
        public int NumberOfRequests { get; set; }
        public int ItemAmount { get; set; }
        public int ItemBalance { get; set; }
        public string ItemName { get; set; }
        public string ErrorInfo { get; set; }
        public bool IsFunnelStart { get; set; }
    }
}
