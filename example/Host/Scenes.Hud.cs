using UnityEngine;

namespace Host
{
    public static partial class Scenes
    {
        static GameObject Part(Component view, string field)
        {
            return (GameObject) view.GetType().GetField(field, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(view);
        }

        /// <summary>
        /// What the notice, offer and shop dialogs' prefabs hold beyond blank placeholders: the buttons of the views
        /// that name no button field, the mandatory notice's view (the game asks for it by interface), and the gem
        /// store table's viewport (the height its prefab gives it, so every product's row is in view), the gem store's
        /// membership card (its parts nested as the card shows them) and the membership's info dialog, the sale
        /// dialog's close button.
        /// </summary>
        static void FillHudPrefabs()
        {
            AddButtons("DailyBonusDialog", "CollectButton");
            AddButtons("AnnouncementNoticeDialog", "MainActionButton");
            Resources.Load<GameObject>("MandatoryNoticeDialog").GetComponent<Belsavel.DisplayNotice.UI.MandatoryNoticeView>();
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
            AddButtons("SaleDialog", "CloseButton");
            // The card's collect, wait and ready parts are inside its active part, which the card hides as a whole.
            var card = Resources.Load<GameObject>("VIPCardNPView").GetComponent<Belsavel.Game.UI.MembershipCurrencyItemView>();
            var active = Part(card, "_activeContainer").transform;
            foreach (var part in new[] { "_readyToCollectContainer", "_readyTextContainer", "_waitForCollectionContainer" })
            {
                if (Part(card, part).transform.parent != active) Part(card, part).transform.SetParent(active, false);
            }
            AddButtons("VIPInfoDialog", "BuyButton", "CloseButton");
        }
    }
}
