/*
 * Keeps the list of boost sale packages received from the game context and handles timed sales and
 * gem purchases for them. HandleDataUpdated rebuilds the list sorted by quantity, and
 * SalePackagesForBoostId filters it by boost and active flag. The timed-sale queries read, and may
 * renew, an end time stored per package in PuzzleUserInfo, queuing a trigger event when they renew
 * it. PurchaseBoostSalePackage charges gems, sending the player to the gem store first when the
 * balance is short, and queues a purchase event. The constructor sets the static Instance, so the
 * most recently constructed manager is the one reached through it.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Currency;
using Belsavel.Core.ChangeEvents;
using Belsavel.Game;
using Belsavel.Puzzle;
using UnityEngine;

namespace Belsavel.Items {
    public class BoostSaleManager : GameContextModel<BoostSalePackageListMessage> {
        private List<BoostSalePackage> _salePackages = new List <BoostSalePackage>();

        public BoostSaleManager()
        {
            Instance = this;
        }

        public void PurchaseBoostSalePackage(IBoost baseBoost, BoostSalePackage package, bool useSalePrice,
                                             int levelId, bool inGame, Action postPurchaseSuccessAction = null,
                                             Action postPurchaseErrorAction = null, Action postPurchaseCancelAction = null)
        {
            // The cost is either the package's sale price or the base item's per-unit favor cost
            // times the quantity. For example, 30 per unit for 3 units gives 90.
            var favorCost = useSalePrice ? package.SalePrice : ItemFactory.LoadById<Belsavel.Game.Items.IAppItem>(baseBoost.Item.BaseItem.itemId).FavorCost * package.Quantity;

            // Queues the purchase event before spending the gems, then runs the caller's success
            // action.
            Action localSuccess = () =>
            {
                QueueBoostPackagePurchasedChangeEvent(package, favorCost, levelId, inGame);
                LegacyCurrencyManagerFactory.GetCurrencyManager().SpendCurrency(favorCost, CurrencyType.Gems);
                postPurchaseSuccessAction.SafeInvoke();
            };

            // When the player is short of gems, the gem store opens, and the purchase can only
            // resume from the store's success callback.
            if (!LegacyCurrencyManagerFactory.GetCurrencyManager().CheckIfUserCanAfford(favorCost, CurrencyType.Gems))
            {
                CurrencyShopViewController.Present(new CurrencyShopViewController
                {
                    dialogPrefabName             = "GemStoreDialog",
                    normalItemViewPrefabName     = "CurrencyItemView",
                    membershipItemViewPrefabName = "VIPCardNPView",
                    PostPurchaseSuccessAction = () =>
                    {
                        //we don't actually purchased and get called back here, we need to make sure we actually have the amount we want to afford
                        if (LegacyCurrencyManagerFactory.GetCurrencyManager().CheckIfUserCanAfford(favorCost, CurrencyType.Gems))
                        {
                            localSuccess.SafeInvoke();
                        }
                        else if (postPurchaseCancelAction != null)
                        {
                            // If the balance is still short after the store reports success, the
                            // purchase is treated as cancelled.
                            postPurchaseCancelAction();
                        }
                    },
                    PostPurchaseCancelAction = postPurchaseCancelAction,
                    PostPurchaseErrorAction  = postPurchaseErrorAction
                });
            }
            else
            {
                localSuccess.SafeInvoke();
            }
        }

        public static BoostSaleManager Instance
        {
            get;
            private set;
        }


        protected override void HandleDataUpdated(BoostSalePackageListMessage data)
        {
            // Clearing first means null data or a null values array leaves no packages, rather
            // than the previous ones.
            _salePackages.Clear();
            if (data == null || data.values == null)
            {
                return;
            }
            for (int i = 0; i < data.values.Length; i++)
            {
                var packageMessage = data.values[i];
                var package = new BoostSalePackage(packageMessage);
                _salePackages.Add(package);
            }

            // Sorting by ascending quantity lists shop rows from the smallest bundle first.
            // Packages with equal quantity have no guaranteed order, since List.Sort is not
            // stable.
            _salePackages.Sort((b1, b2) => b1.Quantity.CompareTo(b2.Quantity));
        }

        public List<BoostSalePackage> SalePackagesForBoostId(int boostId)
        {
            var packagesForBoost = new List<BoostSalePackage>();
            for (int i = 0; i < _salePackages.Count; i++)
            {
                var package = _salePackages[i];
                // Inactive packages are dropped, so a boost whose packages are all inactive gets
                // an empty list.
                if (package.BoostId == boostId && package.IsActive)
                {
                    packagesForBoost.Add(package);
                }
            }

            return packagesForBoost;
        }

        public bool AnyLimitedTimeSaleAvailable (int boostId, int levelId, bool isInGame)
        {
            List<BoostSalePackage> packages = SalePackagesForBoostId(boostId);
            for (int i=0; i<packages.Count; i++)
            {
                BoostSalePackage package = packages[i];
                // see if ltd deal tied to package is active
                long ltdTimeLeft = Instance.TimeLeftForLimitedTimeSale(package, levelId, isInGame);
                if (ltdTimeLeft > 0)
                {
                    return true;
                }
            }

            return false;
        }

        public long TimeLeftForLimitedTimeSale(BoostSalePackage package, int levelId, bool inGame)
        {
            long timeLeftInSale = 0;

            // see if we need to start a new timer
            var endTime = PuzzleUserInfo.Instance.EndTimeForLimitedTimeBoostSale(package.Id);
            // A timer is considered when the package accepts a timed sale or a stored end time is
            // still ahead. Examples with now at 1200: a valid package whose stored end is 1000
            // gives -200, so a new window of SaleLength, say 3600, starts, ends at 4800 and
            // returns 3600. An invalid package with an end of 1500 returns 300. An invalid package
            // whose end has passed returns 0.
            if (package.IsValidForLimitedTimeSale(false) || endTime > TimeUtils.Now)
            {
                // see if we're in an existing endtime
                timeLeftInSale = endTime - TimeUtils.Now;
                
                if (timeLeftInSale <= 0)
                {
                    // sale expired, extend the time
                    timeLeftInSale = package.SaleLength;
                    // Storing the new end time means later calls within the window take the
                    // existing-end path instead of starting another window.
                    TriggerBoostLimitedTimeSalePackageSeen(package, timeLeftInSale+TimeUtils.Now, levelId, inGame);
                }
            }

            return timeLeftInSale;
        }

        public void TriggerBoostLimitedTimeSalePackageSeen(BoostSalePackage package, long endTime, int levelId, bool inGame)
        {
            // The end time is saved before the event is built. The event records the trigger time,
            // the current gem balance and whether the player was in game.
            PuzzleUserInfo.Instance.UpdateEndTimeTimeForLimitedTimeBoostSale(package.Id, endTime);

            var lgevent = new BoostLimitedTimeSaleTriggeredChangeEventMessage
                {
                    packageId    = package.Id,
                    triggerTime  = TimeUtils.Now,
                    levelId      = levelId,
                    currentGems  = LegacyCurrencyManagerFactory.GetCurrencyManager().CurrencyAmount(CurrencyType.Gems),
                    isInGame     = inGame
                };
            lgevent.QueueEvent();
        }

        public void QueueBoostPackagePurchasedChangeEvent(BoostSalePackage package, int favorCost, int levelId, bool inGame)
        {
            // This runs on the purchase success path, so the check can itself start a new timed
            // window before recording whether the purchase fell inside one.
            long ltdLeft = TimeLeftForLimitedTimeSale(package, levelId, inGame);
            var  le      = new BoostPackagePurchasedChangeEventMessage
                {
                    gemsCharged      = favorCost,
                    isInGame         = inGame,
                    isLimitedTimeSale  = ltdLeft > 0,
                    levelId          = levelId,
                    packageId        = package.Id
                };
            le.QueueEvent();
        }
    }
}
