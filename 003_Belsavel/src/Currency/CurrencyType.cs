namespace Belsavel.Currency
{
	/// <summary>
	/// The currencies of the legacy currency manager. The game names its two balances in several
	/// ways: Cash (also CASH) and Favor, the gems of the puzzle game (also Gem, Gems, GEM, Premium,
	/// Puzzle, COINS, GOLD, SPECIAL). Xp and Pack_Desc only label shop rewards.
	/// </summary>
	public enum CurrencyType
	{
		INVALID = -1,
		Cash = 0,
		Favor = 1,
		Cash2 = 2,
		Food = 3,
		LevelExperience = 4,
		Pack_Desc = 5,

		CASH = Cash,
		GOLD = Favor,
		Gem = Favor,
		Gems = Favor,
		GEM = Favor,
		COINS = Favor,
		Premium = Favor,
		Puzzle = Favor,
		SPECIAL = Favor,
		Xp = LevelExperience,
	}
}
