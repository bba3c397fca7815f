/*
 * Static locator for the active IDailyBonusHandler. It falls back to one shared
 * NullDailyBonusHandler until a handler is set.
 */
using Belsavel.DailyBonus;

namespace Belsavel.DailyBonus
{
	public static class DailyBonusHandlerFactory
	{

		static IDailyBonusHandler _handlerInstance;
		public static IDailyBonusHandler GetHandler ()
		{
			if (_handlerInstance == null)
			{
				_handlerInstance = GetDefaultHandler();
			}
			return _handlerInstance;
		}

		static IDailyBonusHandler _defaultHandler;
		public static IDailyBonusHandler GetDefaultHandler ()
		{
			if (_defaultHandler == null)
			{
				_defaultHandler = new NullDailyBonusHandler();
			}
			return _defaultHandler;
		}

		/// <summary>
		/// Setting null makes GetHandler return the default null handler again.
		/// </summary>
		public static void SetDailyBonusHandler(IDailyBonusHandler handler)
		{
			_handlerInstance = handler;
		}
	}
}
