/*
 * Two enums: the steps a tutorial can perform, such as swapping tiles, showing tooltips or dialogs
 * and tapping buttons, and the ways a tutorial pointer can move.
 */
namespace Belsavel.Game 
{
public enum TutorialActionType {
	/// <summary>
	/// TutorialActionNone is the zero value, so an unset action means none.
	/// </summary>
	TutorialActionNone,
	TutorialActionTypeSwapTiles,
	TutorialActionTypeShowTooltip,
	TutorialActionTypeShowDialog,
	TutorialActionTypeSelectPowerUp,
	TutorialActionTypeUseSlotPowerUp,
	TutorialActionTypeTapStarGate,
	TutorialActionTypeShowUnlockStarGateDialog,
	TutorialActionTypePlayCollectionsAnimation,
	TutorialActionTypeAutoCloseDialog,
    TutorialActionTypeTapCollectionsButton,
    TutorialActionTypeTapLevelNode,
    TutorialActionTypeGiveReplayTokens,
    TutorialActionTypeShowReplayEventNameChangeView,
    TutorialActionTypeTapReplayTokensButton,
    TutorialActionTypeTapReplayEventLeaderboardButton,
    TutorialActionTypeTapKingOfTheHillWorldHUDButton,
    TutorialActionTypeShowKingOfTheHillEventNameChangeAndLeaderboardDialogView
}

public enum TutorialPointerAction {
    /// <summary>
    /// The pointer can stay still, move in one direction, move in two directions or bounce.
    /// </summary>
    TutorialPointerActionNone,
    TutorialPointerActionSingleDirection,
    TutorialPointerActionTwoDirections,
    TutorialPointerActionBounce
}
}
