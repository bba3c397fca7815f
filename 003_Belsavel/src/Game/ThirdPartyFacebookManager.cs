/*
 * Tracks per-friend cooldowns for gifts, gift requests and invites, plus a rolling history of gift
 * redeems. All of it is stored on the shared AppUserInfo's ThirdPartyUserData and checked against
 * limits from AppConstants. Each Did... method stamps the current time, cast to int, against every
 * listed id. The matching Remaining... method subtracts that stamp and the cooldown from now, and
 * the Cant... check tests the sign of the result. The redeem check prunes the stored history
 * before counting, so calling it changes saved state.
 */
using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.Game {
public class ThirdPartyFacebookManager 
{
    /// <summary>
    /// Created on the first read of Instance and reused afterwards.
    /// </summary>
    static ThirdPartyFacebookManager _instance;
    public static ThirdPartyFacebookManager Instance {
        get {
            if(_instance == null){
                _instance = new ThirdPartyFacebookManager();
            }
            return _instance;
        }
    }	

    public void DidSendGifts(List<string> fbuids) {
        long now = TimeUtils.Now;
        var giftsSentToFriends = Singleton<AppUserInfo>.Instance.ThirdPartyUserData.giftsSent.data;
        for(int i=0;i<fbuids.Count;i++) {
            giftsSentToFriends.Update(fbuids[i], (int)now);
        }
    }
    
    public int RemainingGiftSendTimeForUser(string fbuid) {
        int lastTimeGiftSent = Singleton<AppUserInfo>.Instance.ThirdPartyUserData.giftsSent.data.GetValueOrDefault(fbuid);
        // Returns elapsed time past the cooldown, not time left: now 1000, last send 900 and
        // cooldown 300 give -200, so the user is still waiting. An id with no entry reads as 0,
        // which gives now minus the cooldown.
        return (int)TimeUtils.Now - lastTimeGiftSent - Singleton<AppConstants>.Instance.ThirdPartyConstants.giftCooldown;
    }
    
    public bool CantSendGiftToUser(string fbuid) {
        // True while the cooldown has not yet passed, including exactly at its end, when the
        // result is 0.
        return RemainingGiftSendTimeForUser(fbuid) <= 0;
    }

    public void RedeemedGift(int time) {
        Singleton<AppUserInfo>.Instance.ThirdPartyUserData.giftRedeemHistory.Add(time);
    }
    
    public bool ReachedMaxGiftRedeemedThreshold() {   
        var giftRedeemHistory = Singleton<AppUserInfo>.Instance.ThirdPartyUserData.giftRedeemHistory;
        long lookbackTime = TimeUtils.Now - Singleton<AppConstants>.Instance.ThirdPartyConstants.thirdPartyMessageCenterGiftRedeemHistoryLookback;
        
        // Walks backwards so RemoveAt never shifts an index still to be visited. Entries older
        // than now minus the lookback are dropped from the saved list itself.
        for(int i=giftRedeemHistory.Count-1;i>=0;i--) {
            if(giftRedeemHistory[i] < lookbackTime) {
                giftRedeemHistory.RemoveAt(i);
            }
        }
        
        // The comparison is strictly greater: with a limit of 5, five redeems in the window return
        // false and a sixth returns true.
        return giftRedeemHistory.Count > Singleton<AppConstants>.Instance.ThirdPartyConstants.thirdPartyMessageCenterDailyGiftRedeemLimit;
    }
    
    /// <--------------- Gift Requests ---------------> ///
    public void DidSendGiftRequests(List<string> fbuids) {
        long now = TimeUtils.Now;
        var giftRequestsSentToFriends = Singleton<AppUserInfo>.Instance.ThirdPartyUserData.giftRequestsSent.data;
        for(int i=0;i<fbuids.Count;i++) {
            giftRequestsSentToFriends.Update(fbuids[i], (int)now);
        }
    }
            
    public int RemainingGiftRequestTimeForUser(string fbuid) {
        int lastTimeGiftRequestSent = Singleton<AppUserInfo>.Instance.ThirdPartyUserData.giftRequestsSent.data.GetValueOrDefault(fbuid);
        return (int)TimeUtils.Now - lastTimeGiftRequestSent - Singleton<AppConstants>.Instance.ThirdPartyConstants.requestCooldown;
    }
    
    public bool CantRequestGiftFromUser(string fbuid) {
        return RemainingGiftRequestTimeForUser(fbuid) <= 0;
    }

    /// <--------------- Invites ---------------> ///
    public void DidSendInvite(List<string> fbuids) {
        long now = TimeUtils.Now;
        var inviteSentToFriends = Singleton<AppUserInfo>.Instance.ThirdPartyUserData.invitationsSent.data;
        for(int i=0;i<fbuids.Count;i++) {
            inviteSentToFriends.Update(fbuids[i], (int)now);
        }
    }
            
    public int RemainingInviteSendTimeForUser(string fbuid) {
        int lastTimeInviteSent = Singleton<AppUserInfo>.Instance.ThirdPartyUserData.invitationsSent.data.GetValueOrDefault(fbuid);
        return (int)TimeUtils.Now - lastTimeInviteSent - Singleton<AppConstants>.Instance.ThirdPartyConstants.invitationCooldown;
    }
    
    public bool CantSendInviteToUser(string fbuid) {
        return RemainingInviteSendTimeForUser(fbuid) <= 0;
    }
}

}
