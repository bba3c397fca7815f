/*
 * A reward that grants one baby by id: Apply unlocks it and then acquires it through BabyManager.
 * The display queries return null, Count always returns 1 and the position category is always 0.
 */
using UnityEngine;

using Belsavel.Rewards;

namespace Belsavel.Game.Rewards {
	public class BabyReward : IReward {
		
		public BabyReward(int babyId) {
			this._babyId = babyId;
		}
		
		public void Apply() {
			BabyManager.Instance.UnlockBabyWithBabyId (this._babyId);
			BabyManager.Instance.AcquireBabyWithBabyId (this._babyId);
		}
		
		public string DisplaySpriteName() {
			return null;
		}
		
		public string DisplaySpriteNameLarge { get; set; }
		
		public string DisplayInteractiveSpriteName() {
			return null;
		}
		
		public string DisplayText() {
			return null;	
		}
		
		public int Count() {
			return 1;
		}
		
		public string InteractiveSoundName { get; set; }
		
		public int RewardPositionCategory() {
			return 0;
		}
		
		private int _babyId;
	}
}
