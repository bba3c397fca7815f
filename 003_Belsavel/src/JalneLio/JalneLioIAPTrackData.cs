namespace Belsavel.JalneLio
{
    /// <summary>
    /// One step of an in-app purchase funnel. A new instance is bound to the IAP tracker, so it
    /// can be filled and sent at once.
    /// </summary>
    public class JalneLioIAPTrackData : JalneLioTrackData
    {
        public JalneLioIAPTrackData()
        {
            Tracker = S8Logger.Instance.GetTrackerWithCategory(JalneLioIAPTracker.kCatIAP);
        }

        public bool IsFunnelStart { get; set; }
        public string Channel { get; set; }
        public string ViewName { get; set; }
        public string Action { get; set; }
        public string Status { get; set; }
        public int ItemId { get; set; }
        public int CurrencyCost { get; set; }
        public string ProductId { get; set; }
        public string OfferId { get; set; }
        public int PurchaseAmount { get; set; }
        public string PlatformResult { get; set; }
        public int Tries { get; set; }
        public string PackageType { get; set; }
        public string ErrorInfo { get; set; }
    }
}
