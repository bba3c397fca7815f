/*
 * Keeps one shared IAutoPlayBot in static fields. Until SetAutoPlayBot supplies one,
 * GetAutoPlayBot falls back to a single lazily created NullAutoPlayBot, and passing null restores
 * that fallback on the next get.
 */
#pragma warning disable 168
#pragma warning restore 168

namespace Belsavel.AutoPlay
{
	public class AutoPlayBotServiceLocator
	{
		private static IAutoPlayBot _autoPlayBot;
		private static IAutoPlayBot _defaultAutoPlayBot;

		public AutoPlayBotServiceLocator()
		{
		}

		public static IAutoPlayBot GetAutoPlayBot()
		{
			if (_autoPlayBot == null) 
			{
				_autoPlayBot = GetDefaultAutoPlayBot ();
			}

			return _autoPlayBot;
		}

		public static IAutoPlayBot GetDefaultAutoPlayBot()
		{
			if (_defaultAutoPlayBot == null)
			{
				_defaultAutoPlayBot = new NullAutoPlayBot ();
			}

			return _defaultAutoPlayBot;
		}

		public static void SetAutoPlayBot(IAutoPlayBot autoPlayBot)
		{
			_autoPlayBot = autoPlayBot;
		}
	}
}
