using Belsavel.Core;

namespace Belsavel.Ads
{
    /// <summary>
    /// The cross-promotion ads (menu, dialog, news icon) from the "PromotionAds" game context
    /// property.
    /// </summary>
    public class PromotionAds : GameContextModel<PromotionAdsMessage>
    {
        private static PromotionAds _instance;
        public static PromotionAds Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new PromotionAds();
                }
                return _instance;
            }
        }

        protected override void HandleOnDispose()
        {
            _instance = null;
            base.HandleOnDispose();
        }
    }
}
