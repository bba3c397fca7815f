// Game server stand-in: the refused store receipts, the timed offers, membership collection (the recurring reward, granted as the client's item rewards grant it) and the one-shot notices.
using System;
using System.Collections.Generic;
using System.Linq;
using Belsavel.BundlePacks;
using Belsavel.Core;
using Belsavel.DisplayNotice;
using Belsavel.Game;
using Belsavel.Items;
using Belsavel.Membership;

namespace GameServerStandIn
{
    public partial class PlayerState
    {
        /// <summary>
        /// The store receipts the server refused, in order (type and receipt data).
        /// </summary>
        public readonly List<string> RefusedReceipts = new List<string>();

        /// <summary>
        /// Records the collect time of the player's membership and grants the package's recurring rewards. False
        /// when the player has no such membership, or it is not due (an interval since its last collect).
        /// </summary>
        public bool CollectMembership(int membershipId, long collectTime)
        {
            var memberships = (UserMembershipListMessage) Model0("UserMembershipList");
            var packages = (MembershipPackageListMessage) Model0("MembershipPackageList");
            var membership = memberships == null || memberships.values == null ? null : memberships.values.FirstOrDefault(m => m.membershipId == membershipId);
            var package = packages == null || packages.values == null ? null : packages.values.FirstOrDefault(p => p.membershipId == membershipId);
            // The collect times as the client reckons them: a daily interval's are UTC days, less the package's offset.
            Func<long, long> slot = t => package.collectionInterval >= TimeUtils.SecondsInDay ? TimeUtils.UTCDateTimestamp(t - package.collectionTimeOffset) : t;
            if (membership == null || package == null || slot(UnixTime) - slot(membership.lastCollectedTime) < package.collectionInterval)
            {
                return false;
            }
            membership.lastCollectedTime = collectTime;
            foreach (var reward in package.recurringRewards == null || package.recurringRewards.values == null ? new ItemQuantityMessage[0] : package.recurringRewards.values)
            {
                GrantItem(reward.itemId, reward.quantity);
            }
            return true;
        }

        /// <summary>
        /// The bundle pack offer and the memberships the data gives without times start at the player's first
        /// login and run their duration from then.
        /// </summary>
        private void StartTimedOffers()
        {
            var bundles = (BundlePacksInfoMessage) Model0("BundlePacksInfo");
            BundlePackMessage pack = null;
            if (bundles != null && bundles.userBundlePack != null && bundles.userBundlePack.endTime == 0 && bundles.bundlePacks != null
                && bundles.bundlePacks.data.TryGetValue(bundles.userBundlePack.bundleId, out pack))
            {
                bundles.userBundlePack.endTime = UnixTime + pack.duration;
            }
            var memberships = (UserMembershipListMessage) Model0("UserMembershipList");
            var packages = (MembershipPackageListMessage) Model0("MembershipPackageList");
            foreach (var membership in memberships == null || memberships.values == null ? new UserMembershipMessage[0] : memberships.values)
            {
                var package = packages == null || packages.values == null ? null : packages.values.FirstOrDefault(p => p.membershipId == membership.membershipId);
                if (membership.startTime == 0 && package != null)
                {
                    membership.startTime = UnixTime;
                    membership.endTime = UnixTime + package.duration;
                }
            }
        }

        /// <summary>
        /// Quantity units of the item: gems to the gem balance, infinite energy for its seconds, boosts to the inventory.
        /// </summary>
        private void GrantItem(int itemId, int quantity)
        {
            var item = (AppItemMessage) ItemOf(itemId);
            if (item == null)
            {
                return;
            }
            int amount = quantity * item.baseItem.quantity;
            switch (item.bonusType)
            {
                case BonusType.BonusTypeGems:
                    User.favorAmount += amount;
                    break;
                case BonusType.BonusTypeInfiniteEnergy:
                    int remaining = IsInfiniteEnergyActive() ? (int) (PuzzleUser.infiniteEnergyLastCheckPoint + (long) PuzzleUser.timeForInfiniteEnergy - UnixTime) : 0;
                    PuzzleUser.infiniteEnergyLastCheckPoint = (int) UnixTime;
                    PuzzleUser.timeForInfiniteEnergy = remaining + amount * item.baseItem.bonusAmount;
                    break;
                default:
                    AddItem((int) item.bonusType, amount);
                    break;
            }
        }

        /// <summary>
        /// The server grants a daily bonus as it sends its notice: the gems are in the UserInfo of that login.
        /// </summary>
        public void GrantDailyBonuses()
        {
            var notices = Model("DisplayNotices") as DisplayNoticesMessage;
            foreach (var bonus in notices == null ? new List<object>() : notices.displayNotices)
            {
                if (bonus is DailyBonusNoticeMessage daily)
                {
                    MessageBuilder.SetMember(UserInfo, "favorAmount", UserInt("favorAmount") + daily.bonusAmount);
                }
            }
        }

        /// <summary>
        /// A notice is shown once: those sent with a login are no longer pending.
        /// </summary>
        public void NoticesSent()
        {
            if (_models.ContainsKey("DisplayNotices"))
            {
                _models["DisplayNotices"] = new DisplayNoticesMessage { displayNotices = new List<object>() };
            }
        }
    }
}
