// Game server stand-in: the player's lives, changed by the change events as the client's EnergyManager changes them.
using System;
using Belsavel.Core.GameContext;
using Belsavel.Game;

namespace GameServerStandIn
{
    /// <summary>
    /// Lives regenerate by the constants' increment every recovery period counted from the last checkpoint, up to
    /// the maximum; a level start takes the level's energy cost unless infinite energy runs, a win gives it back,
    /// using the refill item fills them, and infinite energy lasts a number of seconds from its own checkpoint.
    /// </summary>
    public partial class PlayerState
    {
        private UserInfoMessage User
        {
            get { return ((AppUserInfoMessage) Model0("UserInfo")).userInfo; }
        }

        private PuzzleUserInfoMessage PuzzleUser
        {
            get { return ((AppUserInfoMessage) Model0("UserInfo")).puzzleUserInfo; }
        }

        private AppConstantsMessage Constants
        {
            get { return (AppConstantsMessage) Model0("AppConstants"); }
        }

        public int Energy()
        {
            var user = User;
            if (user.energy >= user.maxEnergy)
            {
                return user.energy;
            }
            long periods = Math.Max(0, UnixTime - user.energyLastCheckpoint) / Constants.energyRecoveryTime;
            return (int) Math.Min(user.maxEnergy, user.energy + periods * Constants.energyIncrement);
        }

        /// <summary>
        /// A gain stops at the maximum; the time already spent towards the next life is kept while regenerating.
        /// </summary>
        private void AddToEnergy(int change)
        {
            var user = User;
            int current = Energy();
            int energy = current + change;
            if (change > 0)
            {
                energy = Math.Max(current, Math.Min(energy, user.maxEnergy));
            }
            long elapsed = current < user.maxEnergy ? Math.Max(0, UnixTime - user.energyLastCheckpoint) % Constants.energyRecoveryTime : 0;
            user.energyLastCheckpoint = (int) (UnixTime - elapsed);
            user.energy = Math.Max(0, energy);
        }

        public bool IsInfiniteEnergyActive()
        {
            return PuzzleUser.infiniteEnergyLastCheckPoint + (long) PuzzleUser.timeForInfiniteEnergy > UnixTime;
        }

        private int EnergyCost(int level)
        {
            var levels = Dictionary(Model0("LevelDatas"), null);
            var data = levels != null && levels.Contains(level) ? MessageBuilder.GetMember(levels[level], "levelData") : null;
            return Convert.ToInt32(MessageBuilder.GetMember(data, "energyCost") ?? 0);
        }

        private void StartLevel(object e)
        {
            if (!IsInfiniteEnergyActive())
            {
                AddToEnergy(-EnergyCost(Convert.ToInt32(MessageBuilder.GetMember(e, "levelNumber"))));
            }
        }

        private void FinishLevelEnergy(int level, int stars)
        {
            if (stars > 0)
            {
                AddToEnergy(EnergyCost(level));
            }
        }

        /// <summary>
        /// The refill item fills the lives, as the energy store does once it has used the item.
        /// </summary>
        private void UseItemEnergy(int bonusType)
        {
            if (bonusType == (int) BonusType.BonusTypeRefillEnergy)
            {
                AddToEnergy(User.maxEnergy - Energy());
            }
        }

        private void SetInfiniteEnergy(object e)
        {
            PuzzleUser.infiniteEnergyLastCheckPoint = Convert.ToInt32(MessageBuilder.GetMember(e, "infiniteEnergyLastCheckPoint"));
            PuzzleUser.timeForInfiniteEnergy = Convert.ToInt32(MessageBuilder.GetMember(e, "timeForInfiniteEnergy"));
        }
    }
}
