using Belsavel.Core;

namespace Belsavel.Game 
{
	/// <summary>
	/// Identifies the kind of bonus item a boost or reward represents.
	/// </summary>
	public enum BonusType
    {
        /// <summary>
        /// Values are stored ids, so never renumber them.
        /// </summary>
        BonusTypeNone = 0,
		BonusTypeExtraMoves = 300,
	    BonusTypeEnergy = 31,

        // Pre-game boosters
        BonusTypePreGameBomb = 100,
        /// <summary>
        /// Pre-game boosts are in the 100 range.
        /// </summary>
        BonusTypePreGameCrossBlast = 101,
        BonusTypePreGameRainbow = 102,

        // In-game boosters
        BonusTypeTileRemover = 200,
        /// <summary>
        /// In-game boosts are in the 200 range.
        /// </summary>
        BonusTypeCrossBlaster = 201,
        BonusTypeTypeDestroyer = 202,

        // Other boosters
		BonusTypeGemKey 		= 6,
		/// <summary>
		/// Other boosts keep their own ids.
		/// </summary>
		BonusTypeGems			= 26,
		BonusTypeInfiniteEnergy = 35,

		// Not yet used
		BonusTypeUnused			= 21,
		/// <summary>
		/// Unused ids are kept so they are not reused.
		/// </summary>
		BonusTypeUnused2		= 22,
		BonusTypeUnused3		= 28,

		BonusTypeUnused5		= 53,
		/// <summary>
		/// Unused ids in the 300 range.
		/// </summary>
		BonusTypeUnused6		= 301,
		BonusTypeUnused7		= 302,

    }
}
