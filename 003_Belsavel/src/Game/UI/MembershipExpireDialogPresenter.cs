/*
 * Shows the membership-expired dialog when the active membership expires, but only while the world
 * map HUD is expanded. If the expiry arrives in another HUD state, a flag queues the dialog, and
 * the next HUD update to the expanded state presents it and clears the flag. Start subscribes to
 * both events and OnDestroy unsubscribes from the same ones.
 */
using UnityEngine;
using Belsavel.Membership;
using Belsavel.Game.UI;
using Belsavel.CurrencyShop;
using Belsavel.UI;
using Belsavel.Game.LimitedTimeEvents;
using Belsavel.DeviceNetwork;
using Belsavel.Core.ServerCommand;

namespace Belsavel.Game.UI
{
    public class MembershipExpireDialogPresenter : MonoBehaviour
    {  
        /// <summary>
        /// Holds at most one pending dialog, so several expiries while the HUD is not expanded
        /// still give a single dialog.
        /// </summary>
        private bool _expireDialogQueued = false;
        private WorldMapController _worldMapController;
        private IMembershipPackageManager _membershipPackageManager;

        void Start()
        {
            // Either source may come back null, in which case its event is simply not subscribed
            // to.
            _worldMapController = global::Singleton<ApplicationController>.Instance.WorldMapController;
            _membershipPackageManager = MembershipPackageManagerFactory.GetMembershipPackageManager();

            //hook up events
            if (_worldMapController != null) 
            {
                _worldMapController.WorldMapHUDStateUpdated += HandleWorldMapHUDStateUpdated;
            }

            if (_membershipPackageManager != null) 
            {
                _membershipPackageManager.OnActiveMembershipExpired += HandleActiveMembershipExpired;
            }
        }


        void OnDestroy() 
        { 
            //clear events
            if (_worldMapController != null)
            {
                _worldMapController.WorldMapHUDStateUpdated -= HandleWorldMapHUDStateUpdated;
            }

            if (_membershipPackageManager != null)
            {
                _membershipPackageManager.OnActiveMembershipExpired -= HandleActiveMembershipExpired;
            }
        }

        private void HandleWorldMapHUDStateUpdated(WorldMapController.WorldMapHUDState state, bool moveToTop)
        {
            // The queued flag survives updates to any other state and is cleared only once the
            // dialog has been presented.
            if (state == WorldMapController.WorldMapHUDState.Expanded && _expireDialogQueued)
            {
                MembershipExpireViewController.Present(new MembershipExpireViewController(), ViewPresentation.Background);
                _expireDialogQueued = false;
            }
        }
 
        private void HandleActiveMembershipExpired(IMembershipPackage membership)
        {
            if (global::Singleton<ApplicationController>.Instance.WorldMapController.CurrentWorldMapHUDState == WorldMapController.WorldMapHUDState.Expanded)
            {
                MembershipExpireViewController.Present(new MembershipExpireViewController(), ViewPresentation.Background);
            }
            else
            {
                _expireDialogQueued = true;
            }
        }
    }
}
