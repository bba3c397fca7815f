/*
 * Picks which out-of-energy promotion to show and caches it in a lazily created singleton. Across
 * recomputations the pick steps down through priorities by remembering the last chosen priority in
 * PlayerPrefs. The cache is dropped whenever a game context update carries the promo list key.
 * Disposing unsubscribes from those updates and clears the singleton.
 */
using System.Collections.Generic;
using UnityEngine;
using Belsavel.Core;
using Belsavel.Core.GameContext;

namespace Belsavel.Energy
{
	public class OutOfEnergyPromotions : GameContextModel<OutOfEnergyPromotionDictionaryMessage>
	{

		public OutOfEnergyPromotions() : base()
		{
			GameContextController.OnGameContextUpdated += HandleGameContextUpdated;
		}

		private static OutOfEnergyPromotions _instance;
		public static OutOfEnergyPromotions Instance {
			get {
				if (_instance == null) {
					_instance = new OutOfEnergyPromotions();
				}
				return _instance;
			}
		}

		private OutOfEnergyPromotionMessage _currentPromotion;

		public OutOfEnergyPromotionMessage CurrentPromotion {
			get {
				if (_currentPromotion == null) {
					if (!HasData()) {
						return null;
					}
					var highestPriorityValue = 0;
					var lowestHighestPriorityValue = PlayerPrefs.GetInt("OutOfEnergyPromotionMaxPriority");
					if (lowestHighestPriorityValue == 0) {
						lowestHighestPriorityValue = int.MaxValue;
					}
					OutOfEnergyPromotionMessage promotion = null;
					foreach (var entry in Data.data) {
						var priority = entry.Value.priority;
						// Takes the highest priority strictly below the stored one. Priorities of
						// zero or less never win, and among equal priorities the first one
						// enumerated wins. Example with priorities 5, 3 and 1: a stored 0 becomes
						// MaxValue and 5 is picked, then 3, then 1. After that nothing qualifies,
						// and the fallback below starts again at 5.
						if (priority > highestPriorityValue && priority < lowestHighestPriorityValue) {
							highestPriorityValue = priority;
							promotion = entry.Value;
						}
					}

					if (highestPriorityValue == 0 ) {
						// there wasn't a priority between 1 and PlayerPrefs.GetInt("OutOfEnergyPromotionMaxPriority")
						foreach (var entry in Data.data) {
							var priority = entry.Value.priority;
							if (priority > highestPriorityValue) {
								highestPriorityValue = priority;
								promotion = entry.Value;
							}
						}
					}
					PlayerPrefs.SetInt("OutOfEnergyPromotionMaxPriority", highestPriorityValue);

					_currentPromotion = promotion;
				}
				return _currentPromotion;
			}
		}

		protected override void HandleOnDispose ()
		{
			GameContextController.OnGameContextUpdated -= HandleGameContextUpdated;
			_instance = null;
			base.HandleOnDispose ();
		}

		public void HandleGameContextUpdated( Dictionary<string, object> gameContextData ) {
			if (gameContextData.ContainsKey( "OutOfEnergyPromoGameList" )) {
				_currentPromotion = null;
			}
		}
	}
}
