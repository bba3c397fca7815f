using System;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;

namespace Belsavel.Energy
{
    /// <summary>
    /// The player's energy (lives) from the "UserInfo" game context property. Energy below the
    /// maximum regenerates by the app's increment every recovery period, counted from the last
    /// checkpoint; infinite energy lasts a number of seconds from its own checkpoint.
    /// </summary>
    public class EnergyManager : GameContextModel<IUserInfoMessage, EnergyManager>, IEnergyManager
    {
        private UserInfoMessage User
        {
            get { return Data != null && Data.UserInfo != null ? Data.UserInfo : null; }
        }

        private PuzzleUserInfoMessage PuzzleUser
        {
            get
            {
                var puzzle = Data as IPuzzleUserInfoMessage;
                return puzzle != null ? puzzle.PuzzleUserInfo : null;
            }
        }

        private static int RecoveryTime
        {
            get { return AppConstants.Instance.EnergyRecoveryTime; }
        }

        private static int Increment
        {
            get
            {
                int increment = AppConstants.IsAvailable() ? AppConstants.Instance.EnergyIncrement : 0;
                return increment > 0 ? increment : 1;
            }
        }

        public int MaxEnergy()
        {
            return User != null ? User.maxEnergy : 0;
        }

        public int Energy()
        {
            var user = User;
            if (user == null)
            {
                return 0;
            }
            if (user.energy >= user.maxEnergy)
            {
                return user.energy;
            }
            long periods = Math.Max(0, TimeUtils.Now - user.energyLastCheckpoint) / RecoveryTime;
            return (int)Math.Min(user.maxEnergy, user.energy + periods * Increment);
        }

        /// <summary>
        /// Returns the new energy. Without allowOverMax a gain stops at the maximum (energy
        /// already above it is kept); energy never drops below zero.
        /// </summary>
        public int AddToEnergy(int change, bool allowOverMax = false)
        {
            var user = User;
            if (user == null)
            {
                return 0;
            }
            int current = Energy();
            int energy = current + change;
            if (!allowOverMax && change > 0)
            {
                energy = Math.Max(current, Math.Min(energy, user.maxEnergy));
            }
            energy = Math.Max(0, energy);
            // Keep the time already spent towards the next energy when still regenerating.
            long now = TimeUtils.Now;
            long elapsed = current < user.maxEnergy ? Math.Max(0, now - user.energyLastCheckpoint) % RecoveryTime : 0;
            user.energyLastCheckpoint = (int)(now - elapsed);
            user.energy = energy;
            return energy;
        }

        public int TimeUntilNextEnergy()
        {
            var user = User;
            if (user == null || Energy() >= user.maxEnergy)
            {
                return 0;
            }
            long elapsed = Math.Max(0, TimeUtils.Now - user.energyLastCheckpoint) % RecoveryTime;
            return (int)(RecoveryTime - elapsed);
        }

        public int TimeUntilFullEnergy()
        {
            var user = User;
            int missing = user != null ? user.maxEnergy - Energy() : 0;
            if (missing <= 0)
            {
                return 0;
            }
            int periods = (missing + Increment - 1) / Increment;
            return TimeUntilNextEnergy() + (periods - 1) * RecoveryTime;
        }

        public bool IsInfiniteEnergyActive()
        {
            return TimeUntilInfiniteEnergyStop() > 0;
        }

        public int TimeUntilInfiniteEnergyStop()
        {
            var puzzle = PuzzleUser;
            if (puzzle == null)
            {
                return 0;
            }
            return (int)Math.Max(0, puzzle.infiniteEnergyLastCheckPoint + (long)puzzle.timeForInfiniteEnergy - TimeUtils.Now);
        }

        /// <summary>
        /// Adds the seconds to infinite energy still running, or starts it now.
        /// </summary>
        public void StartInfiniteEnergy(int seconds, bool sendChangeEvent)
        {
            var puzzle = PuzzleUser;
            if (puzzle == null)
            {
                return;
            }
            int remaining = TimeUntilInfiniteEnergyStop();
            puzzle.infiniteEnergyLastCheckPoint = (int)TimeUtils.Now;
            puzzle.timeForInfiniteEnergy = remaining + seconds;
            if (sendChangeEvent)
            {
                var changeEvent = new InfiniteEnergyChangeEventMessage();
                changeEvent.infiniteEnergyLastCheckPoint = puzzle.infiniteEnergyLastCheckPoint;
                changeEvent.timeForInfiniteEnergy = puzzle.timeForInfiniteEnergy;
                changeEvent.QueueEvent();
            }
        }
    }
}
