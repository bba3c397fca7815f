/*
 * Lists the bonus kinds, each with an explicit integer code that the existing note says must match
 * the server. The codes are not sequential, so the order of the members has no effect on any
 * value.
 */
namespace Belsavel.Game
{
	#region Enums
	// DO NOT MODIFY/RENAME - This value must match the server definitions.
	public enum BonusType
	{
		BonusTypeNone = 0,			// No Bonus
		BonusTypeExtraMoves = 300,
		BonusTypeEnergy = 28,
		BonusTypeRefillEnergy = 31,
		BonusTypePreGameBomb = 100,
		BonusTypePreGameCrossBlast = 101,
		BonusTypePreGameRainbow = 102,
		BonusTypeTileRemover = 200,
		BonusTypeCrossBlaster = 201,
		BonusTypeTypeDestroyer = 202,
		BonusTypeGemKey = 6,
		BonusTypeGems = 26,
		BonusTypeReplayToken = 27,
		BonusTypeInfiniteEnergy = 35,
		BonusTypeEnergyRequest = 51,
		BonusTypeViralGateHelp = 53,
        BonusTypeUnused = 21,
        BonusTypeUnused2 = 22,
        BonusTypeUnused6 = 301,
        BonusTypeUnused7 = 302,
	}
	#endregion
}
