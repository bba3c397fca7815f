/*
 * Wraps the user info message held in the model's Data and exposes a few of its fields as
 * properties. The two setters store the value first and only then raise a change event, so
 * listeners that read Data see the new value.
 */
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Game.ChangeEvents;

namespace Belsavel.Game
{
    // This class encapsulates a singleton AppUserInfoMessage instance.
    public class AppUserInfo : GameContextModel<AppUserInfoMessage, AppUserInfo>
    {
        public bool HintsEnabled
        {
            get {
                return Data.PuzzleUserInfo.isHintsEnabled;
            }
            set {  
                Data.PuzzleUserInfo.isHintsEnabled = value;
                // The event carries the value read back from Data after the store, not the raw
                // setter argument.
                Belsavel.Core.ChangeEvents.PuzzleHintsChangeEventMessage changeEvent = new Belsavel.Core.ChangeEvents.PuzzleHintsChangeEventMessage();
                changeEvent.hintsEnabled = Data.PuzzleUserInfo.isHintsEnabled;
                changeEvent.QueueEvent();
            }
        }

        public int NumberOfTimesDeclinedFBConnect
        {
            get {
                return Data.numberOfTimesDeclinedFBConnect;
            }
            set {
                Data.numberOfTimesDeclinedFBConnect = value;
                // No field of this event is set, so it only signals that the count changed, and it
                // goes through ChangeEventController instead of QueueEvent.
                DeclinedFBConnectChangeEventMessage changeEventMessage = new DeclinedFBConnectChangeEventMessage();
                ChangeEventController.Instance.AddChangeEvent(changeEventMessage);
            }
        }

        public ThirdPartyUserDataMessage ThirdPartyUserData
        {
            get {
                return Data.thirdPartyUserData;
            }
        }
    }
}
