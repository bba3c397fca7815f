/*
 * Lists the screen elements a tutorial spotlight can highlight, numbered from 0 in the order
 * listed, so TutorialHighlightTypeNone is 0 and TutorialHighlightTypeKingOfTheHillHUDButton is 21.
 * The values are implicit, so inserting a member renumbers every later one and changes what stored
 * numbers mean.
 */
namespace Belsavel.Game
{
	public enum TutorialHighlightType
	{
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
		TutorialHighlightTypeReplayEventButton,
		TutorialHighlightTypeReplayEventRewards,
		TutorialHighlightTypeLevelNode,
		TutorialHighlightTypeReplayEventLeaderboardHeader,
		TutorialHighlightTypeReplayEventLeaderboardTier,
		TutorialHighlightTypeKingOfTheHillHUDButton
	}
}
