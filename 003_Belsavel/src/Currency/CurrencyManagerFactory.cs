namespace Belsavel.Currency
{
	/// <summary>
	/// Holds the flexible (id based) currency manager. No game context model of this game carries
	/// flexible currencies, so until one is set it is the null manager, which owns nothing.
	/// </summary>
	public static class CurrencyManagerFactory
	{
		private static ICurrencyManager _manager;

		public static ICurrencyManager GetCurrencyManager()
		{
			if (_manager == null)
			{
				_manager = new NullCurrencyManager();
			}
			return _manager;
		}

		public static void SetCurrencyManager(ICurrencyManager manager)
		{
			_manager = manager;
		}
	}
}
