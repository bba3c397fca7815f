using UnityEngine;

namespace Host
{
    public static partial class Scenes
    {
        /// <summary>
        /// What the notice, offer and shop dialogs' prefabs hold beyond blank placeholders: the buttons of the views
        /// that name no button field, and the gem store table's viewport (the height its prefab gives it, so every
        /// product's row is in view), the gem store's membership card.
        /// </summary>
        static void FillHudPrefabs()
        {
            AddButtons("DailyBonusDialog", "CollectButton");
            AddButtons("AnnouncementNoticeDialog", "MainActionButton");
            AddButtons("RateThisGameDialog", "RateButton");
            AddButtons("BundlePackDialog", "BuyButton", "CloseButton");
            AddButtons("VIPMOTDDialog", "BuyButton", "CloseButton");
            AddButtons("VIPExpiringDialog", "BuyButton", "CloseButton");
            AddButtons("OutOfEnergyPromotionsDialog", "InstallButton", "HideButton");
            AddButtons("EnergyRefilledDialog", "HideButton");
            AddButtons("GemStoreDialog", "CloseButton");
            var shop = Resources.Load<GameObject>("GemStoreDialog").GetComponent<Belsavel.Game.CurrencyShopView>();
            var table = (RectTransform) shop.GetComponentInChildren<Belsavel.UI.VerticalTableView>(true).transform;
            table.sizeDelta = new Vector2(900, 1500);
            Resources.Load<GameObject>("VIPCardNPView").GetComponent<Belsavel.Game.UI.MembershipCurrencyItemView>();
        }
    }
}
