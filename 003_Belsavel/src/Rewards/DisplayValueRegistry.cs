/*
 * Holds static key-to-display-value tables for int and long values and routes each adjustment by
 * key. An int adjustment prefers the int table, else falls to the long overload; a long adjustment
 * prefers the long table, else narrows to an int entry; unknown keys are ignored.
 */
using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.Rewards
{
	/// <summary>
	/// The values shown in the HUD (currencies, experience, ...) by key, so rewards can move what
	/// is shown ahead of (or back from) the real value while their animation plays.
	/// </summary>
	public static class DisplayValueRegistry
	{
		private static readonly Dictionary<string, IDisplayValue<int>> s_intValues = new Dictionary<string, IDisplayValue<int>>();
		private static readonly Dictionary<string, IDisplayValue<long>> s_longValues = new Dictionary<string, IDisplayValue<long>>();

		public static void Register(string key, IDisplayValue<int> displayValue)
		{
			// A second registration under the same key replaces the first one.
			s_intValues[key] = displayValue;
		}

		public static void Register(string key, IDisplayValue<long> displayValue)
		{
			s_longValues[key] = displayValue;
		}

		/// <summary>
		/// Clears the key from both tables; a key in neither is a no-op.
		/// </summary>
		public static void Unregister(string key)
		{
			s_intValues.Remove(key);
			s_longValues.Remove(key);
		}

		public static void AdjustDisplayValue(string key, int adjustment)
		{
			IDisplayValue<int> value;
			if (s_intValues.TryGetValue(key, out value))
			{
				value.AdjustDisplayValue(adjustment);
			}
			else
			{
				AdjustDisplayValue(key, (long)adjustment);
			}
		}

		public static void AdjustDisplayValue(string key, long adjustment)
		{
			IDisplayValue<long> value;
			IDisplayValue<int> intValue;
			if (s_longValues.TryGetValue(key, out value))
			{
				value.AdjustDisplayValue(adjustment);
			}
			else if (s_intValues.TryGetValue(key, out intValue))
			{
				intValue.AdjustDisplayValue((int)adjustment);
			}
		}
	}

	public static class DisplayValueRegistryExtensions
	{
		/// <summary>
		/// For currency id 3 this gives "currency.3".
		/// </summary>
		public static string GetKeyForCurrencyId(int currencyId)
		{
			return "currency." + currencyId;
		}
	}
}
