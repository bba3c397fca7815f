namespace Belsavel.Game 
{
    /// <summary>
    /// The kind of tutorial part.
    /// </summary>
    public enum TutorialComponentType {
        None,
		Arrow,
		Tooltip,
		Dialog,
		Spotlight,
	}
	
/// <summary>
/// What a tutorial step asks of the player.
/// </summary>
public enum TutorialActionType {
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
    TutorialActionTypeTapCollectionsButton
}

/// <summary>
/// How tutorial content is shown.
/// </summary>
public enum TutorialContentType {
	TutorialContentTypeImageDisplay,
	TutorialContentTypeImageSequence,
	TutorialContentTypeImageSlideshow,
	TutorialContentTypeVideo
}

/// <summary>
/// What a tutorial step highlights.
/// </summary>
public enum TutorialHighlightType {
    TutorialHighlightTypeNone,
    TutorialHighlightTypeResource,
	TutorialHighlightTypeGameHudBaby1,
	TutorialHighlightTypeGameHudBaby2,
	TutorialHighlightTypeGameHudBaby3,
	TutorialHighlightTypeEnergy,
	TutorialHighlightTypeFavor,
	TutorialHighlightTypeRecipesLeft,
	TutorialHighlightTypeFullScreen,
	TutorialHighlightTypePowerUp1,
	TutorialHighlightTypePowerUp2,
	TutorialHighlightTypePowerUp3,
    TutorialHighlightTypeLevelCompleteRewards,
    TutorialHighlightTypeCollectionsButton,
    TutorialHighlightTypeCandyBar,
	TutorialHighlightTypeFlyingGopher,
}

/// <summary>
/// How the tutorial pointer moves.
/// </summary>
public enum TutorialPointerAction {
    TutorialPointerActionNone,
    TutorialPointerActionSingleDirection,
    TutorialPointerActionTwoDirections,
    TutorialPointerActionBounce
}
}
