/*
 * Holds three integer offsets, for cash, favor and experience, that the UserInfo display hooks add
 * to the values they show. Each setter raises UserInfoDisplayAdjustmentValuesChanged only when its
 * value actually changes. All three offsets drop back to zero, with a single change notification,
 * when StormAPI reports a sync error or when a game context update includes the Board key.
 */
#region

using Belsavel.Core;
using Belsavel.Core.API;
using Belsavel.Core.GameContext;
using UnityEngine;

#endregion

namespace Belsavel.Core
{
    public class UserInfoDisplayAdjustmentValues : Singleton<UserInfoDisplayAdjustmentValues>
    {
        /// <summary>
        /// Starts with an empty delegate so it can be invoked without checking for subscribers.
        /// </summary>
        public System.Action UserInfoDisplayAdjustmentValuesChanged = delegate { };

        private int _adjustmentValueForCash;
        private int _adjustmentValueForFavor;
        private int _adjustmentValueForExp;

        public int AdjustmentValueForCash
        {
            get { return _adjustmentValueForCash; }
            set
            {
                // Assigning the current value again raises no event.
                if (_adjustmentValueForCash != value)
                {
                    _adjustmentValueForCash = value;
                    UserInfoDisplayAdjustmentValuesChanged();
                }
            }
        }
        
        public int AdjustmentValueForFavor
        {
            get { return _adjustmentValueForFavor; }
            set
            {
                if (_adjustmentValueForFavor != value)
                {
                    _adjustmentValueForFavor = value;
                    UserInfoDisplayAdjustmentValuesChanged();
                }
            }
        }
        
        public int AdjustmentValueForExp
        {
            get { return _adjustmentValueForExp; }
            set
            {
                if (_adjustmentValueForExp != value)
                {
                    _adjustmentValueForExp = value;
                    UserInfoDisplayAdjustmentValuesChanged();
                }
            }
        }

        void Awake()
        {
            // These are subscribed in Awake and removed in OnDestroy. Removal with a new delegate
            // works because delegates compare equal by target and method.
            StormAPI.OnSyncError += new StormAPI.SyncErrorCallback(HandleOnSyncError);
            GameContextController.OnGameContextUpdated += new GameContextController.GameContextUpdatedCallback(HandleOnGameContextUpdated);
        }

        protected  override void OnDestroy()
        {
            StormAPI.OnSyncError -= new StormAPI.SyncErrorCallback(HandleOnSyncError);
            GameContextController.OnGameContextUpdated -= new GameContextController.GameContextUpdatedCallback(HandleOnGameContextUpdated);
        }
        
        private void HandleOnSyncError(IAPIRequest request, ResponseMessage response)
        {
            ClearAdjustmentValues();
        }
        
        private void HandleOnGameContextUpdated(System.Collections.Generic.Dictionary<string, object> updatedKeys)
        {
            // Other context keys leave the offsets untouched.
            if (updatedKeys.ContainsKey("Board"))
            {
                ClearAdjustmentValues();
            }
        }

        /// <summary>
        /// This writes the fields directly and raises UserInfoDisplayAdjustmentValuesChanged once
        /// per reset.
        /// </summary>
        private void ClearAdjustmentValues()
        {
            // Unlike the setters, this notifies even when all three offsets were already zero.
            _adjustmentValueForCash = 0;
            _adjustmentValueForFavor = 0;
            _adjustmentValueForExp = 0;
            UserInfoDisplayAdjustmentValuesChanged();
        }
    }
}
