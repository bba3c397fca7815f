/*
 * Keeps one user's mystery box counters: free plays, paid plays and the last free play time. The
 * setters write each value to its field and also to the underlying message when one exists, so
 * local changes reach the stored Data. A data update from the base model overwrites all three
 * fields from the message and then raises MysteryBoxUserDataUpdated.
 */
using System;

using Belsavel.Core;

namespace Belsavel.MysteryBox
{
    public class MysteryBoxUserDataModel : GameContextModel<MysteryBoxUserDataMessage>, IMysteryBoxUserData, IMysteryBoxUserDataProvider
    {
        #region Events

        public event Action<IMysteryBoxUserDataProvider> MysteryBoxUserDataUpdated = (IMysteryBoxUserDataProvider _) => { };

        private int _numFreeTimesPlayed;
        private int _numPaidTimesPlayed;
        private long _lastFreePlay;
        #endregion Events
        #region Constructors
        public MysteryBoxUserDataModel()
        {
        }
        #endregion Constructors
        #region Properties

        public IMysteryBoxUserData MysteryBoxUserData
        {
            get { return this; }
        }

        public int NumFreeTimesPlayed
        {
            get
            {
                return _numFreeTimesPlayed;
            }
            set
            {
                _numFreeTimesPlayed = value;
                // Before any message has arrived Data is null, so only the field changes.
                if (Data != null)
                {
                    Data.numFreeTimesPlayed = value;
                }
            }
        }
        public int NumPaidTimesPlayed
        {
            get
            {
                return _numPaidTimesPlayed;
            }
            set
            {
                _numPaidTimesPlayed = value;
                if (Data != null)
                {
                    Data.numPaidTimesPlayed = value;
                }
            }
        }
        public long LastFreePlay
        {
            get
            {
                return _lastFreePlay;
            }
            set
            {
                _lastFreePlay = value;
                if (Data != null)
                {
                    Data.lastFreePlay = value;
                }
            }
        }
        #endregion Properties

        #region Private Methods
        protected override void HandleDataUpdated(MysteryBoxUserDataMessage data)
        {
            // The fields are assigned directly, bypassing the setters, because the values already
            // come from the message.
            _numFreeTimesPlayed = data.numFreeTimesPlayed;
            _numPaidTimesPlayed = data.numPaidTimesPlayed;
            _lastFreePlay = data.lastFreePlay;

            MysteryBoxUserDataUpdated(this);
        }
        #endregion //private methods

        #region IMysteryBoxUserDataProvider interface
        /// <summary>
        /// Forwards to the base model's HasData, which MysteryBoxManager checks before
        /// TimeToNextFreePlay reads the user data.
        /// </summary>
        bool IMysteryBoxUserDataProvider.HasData()
        {
            return HasData();
        }
        #endregion //interface
    }
}
