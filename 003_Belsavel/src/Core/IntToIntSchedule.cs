using System.Collections.Generic;

namespace Belsavel.Core {
	//. We encapsulate this because it's a common pattern, but we want to reuse the code
	// everywhere instead of copying and pasting.
	public class IntToIntSchedule {
		//. Must be sorted!
		SortedDictionary<int, int> _scheduleData;

		//. Takes as an argument a key/value schedule dictionary.  The keys are the cuttoff
		//. values for the schedule values.  If a key is found in data that is greater than the search
		//. parameter, return the previous data value.  If no key is found, return the default value.
		public IntToIntSchedule(Dictionary<int, int> scheduleData = null) {
			// Copied into a sorted dictionary, so the walk below sees keys in ascending order
			// whatever the input order.
			_scheduleData = scheduleData != null ? new SortedDictionary<int, int>(scheduleData) : null;
		}

		//. Walk the keys in order in step with key values and return the appropriate value
		public int GetCurrentValue(int currentStep, int defaultValue = 0) {
			var result = defaultValue;

			if (_scheduleData != null) {
				foreach (var pair in _scheduleData) {
					// E.g. with {0:1, 10:2, 20:3}, step 15 gives 2, step 20 gives 3, and step -1
					// gives the default.
					if (currentStep < pair.Key) {
						break;
					}
					result = pair.Value;
				}
			}

			return result;
		}
	}
}
