/*
 * Keeps per-player global event display state in PlayerPrefs under fixed keys: whether to skip the
 * exit-level confirmation, the team dialog order, and the last community and personal scores
 * shown. Each getter first calls ResetCachedGlobalEventDataIfNewEventStarted. That call compares
 * the stored event id with the manager's current one and wipes the values on a mismatch, so a read
 * never returns data saved under another event id. Setters write directly. The file also formats
 * ranks and point values for display and decides when event progress and the exit confirmation
 * should appear for a level.
 */
using Belsavel.Core;
using Belsavel.LimitedTimeEvents.GlobalEvents;
using Belsavel.Game.LimitedTimeEvents;
using Belsavel.Game.LimitedTimeEvents.GlobalEvents;

namespace Belsavel.Game.LimitedTimeEvents.GlobalEvents {
    public class GlobalEventUtils {
        public static string kGlobalEventShouldNotShowExitLevelConfirmationDialog = "GlobalEventShouldNotShowExitLevelConfirmationDialog";
        public static string kGlobalEventTeamDialogDisplayOrder = "GlobalEventTeamDialogDisplayOrder";
        public static string kGlobalEventCurrentEventId = "GlobalEventCurrentEventId";
        public static string kGlobalEventLastCommunityScoreShown = "GlobalEventLastCommunityScoreShown";
        public static string kGlobalEventLastPersonalScoreShown = "GlobalEventLastPersonalScoreShown";

        public static bool GetShouldNotShowExitLevelConfirmationDialogValue() {
            ResetCachedGlobalEventDataIfNewEventStarted();
            return PlayerPrefsX.GetBool(kGlobalEventShouldNotShowExitLevelConfirmationDialog);
        }

        public static void SetShouldNotShowExitLevelConfirmationDialogValue(bool value) {
            PlayerPrefsX.SetBool(kGlobalEventShouldNotShowExitLevelConfirmationDialog, value);
        }

        public static int[] GetTeamDialogDisplayOrder() {
            ResetCachedGlobalEventDataIfNewEventStarted();
            return PlayerPrefsX.GetIntArray(kGlobalEventTeamDialogDisplayOrder);
        }

        public static void SetTeamDialogDisplayOrder(int[] teamList) {
            PlayerPrefsX.SetIntArray(kGlobalEventTeamDialogDisplayOrder, teamList);
        }

        public static long GetLastCommunityScoreShown() {
            ResetCachedGlobalEventDataIfNewEventStarted();
            return PlayerPrefsX.GetLong(kGlobalEventLastCommunityScoreShown);
        }

        public static void SetLastCommunityScoreShown(long score) {
            PlayerPrefsX.SetLong(kGlobalEventLastCommunityScoreShown, score);
        }

        public static long GetLastPersonalScoreShown() {
            ResetCachedGlobalEventDataIfNewEventStarted();
            return PlayerPrefsX.GetLong(kGlobalEventLastPersonalScoreShown);
        }

        public static void SetLastPersonalScoreShown(long score) {
            PlayerPrefsX.SetLong(kGlobalEventLastPersonalScoreShown, score);
        }

        // Unlike Team Event, GE's PlayerPrefs value is not updated after user logs in at the game activation (Team Event calls UpdateTeamEventValuesFromPlayerPref at this point)
        // hence we cannot rely on ResetTeamEventValuesForNewEvent registered to OnLimitedTimeEventEnded call back
        // having a check in each values makes sure any cached data will be fresh at the first gain of points in game.
        public static void ResetCachedGlobalEventDataIfNewEventStarted() {
            int currentEventInPlayerPref = PlayerPrefsX.GetInt(kGlobalEventCurrentEventId);
            int currentEventId = GlobalEventManager.Instance.GetCurrentGlobalEventId();
            if (currentEventInPlayerPref != currentEventId) {
                // if a user logged in after the GE is over, this will also update the values unnecessarily
                PlayerPrefsX.SetInt(kGlobalEventCurrentEventId, currentEventId);
                PlayerPrefsX.SetBool(kGlobalEventShouldNotShowExitLevelConfirmationDialog, false);
                PlayerPrefsX.SetIntArray(kGlobalEventTeamDialogDisplayOrder, new int[0]);
                PlayerPrefsX.SetInt(kGlobalEventLastCommunityScoreShown, 0);
                PlayerPrefsX.SetInt(kGlobalEventLastPersonalScoreShown, 0);
            }
        }

        public static string RankString(int rank) {
            int maxRankToDisplay = AppConstants.SharedConstants.Instance.GlobalEventMaxDisplayRank;
            // A limit of zero or less turns capping off. Example: with a limit of 100, rank 150
            // gives "100+" and rank 100 gives "100"; with a limit of 0, rank 150 gives "150".
            if(maxRankToDisplay > 0 && rank > maxRankToDisplay) {
                return maxRankToDisplay.ToString() + "+";
            }
            else {
                return rank.ToString();
            }
        }

        public static string FormatInBMKAfterPointThreshold(float value) {
            // Values at or above the threshold use the BMK helper with two decimals. Smaller ones
            // are rounded to whole numbers with group separators, so 1234.6 becomes "1,235" in an
            // English culture.
            if(value >= AppConstants.Instance.GlobalEventUseBMKFormatPointThreshold) {
                return value.FormatInBMK("n2");
            }
            return value.ToString("n0");
        }
    
        public static bool ShouldShowGlobalEventProgressForLevelId(int levelId) {
            // Progress shows only while a global event is active and the level is not blacklisted
            // in the current event.
            return AppLimitedTimeEventUtil.IsGlobalEventActive() && !AppLimitedTimeEventUtil.IsLevelBlackListedInCurrentGlobalEvent(levelId);
        }

        public static bool ShouldShowGlobalEventExitConfirmationDialogForLevelId(int levelId) {
            // The confirmation is needed only when leaving would drop points earned in this game.
            // The && chain short-circuits, so the opt-out getter, and the reset inside it, runs
            // only for levels that show progress.
            return ShouldShowGlobalEventProgressForLevelId(levelId)
                && !GlobalEventUtils.GetShouldNotShowExitLevelConfirmationDialogValue()
                && GlobalEventManager.Instance.GlobalEventPointsEarnedInGame > 0;
        }
    }
}
