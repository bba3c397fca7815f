/*
 * Holds one ILegacyCurrencyManager, creating a LegacyCurrencyManager on first request; setting a
 * new one first disposes the current one, whether it was set or lazily created.
 */
namespace Belsavel.Currency
{
	public static class LegacyCurrencyManagerFactory
	{

		static private ILegacyCurrencyManager _manager;
		
		static public ILegacyCurrencyManager GetCurrencyManager()
		{
			if (_manager == null)
			{
				_manager = new LegacyCurrencyManager();
			}
			return _manager;
		}

        static public void SetCurrencyManager(ILegacyCurrencyManager manager)
        {
            if (_manager != null)
            {
                _manager.Dispose();
            }
            _manager = manager;
        }
	}
}
