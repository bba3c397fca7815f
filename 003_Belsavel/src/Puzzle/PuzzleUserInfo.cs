using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;

namespace Belsavel.Puzzle
{
	/// <summary>
	/// The puzzle part of the player's profile from the "UserInfo" game context property:
	/// inventory of boosts, completed tutorials, name changes and replay event and boost sale
	/// state.
	/// </summary>
	public class PuzzleUserInfo : GameContextModel<IPuzzleUserInfoMessage, PuzzleUserInfo>
	{
		private PuzzleUserInfoMessage Message
		{
			get { return Data != null ? Data.PuzzleUserInfo : null; }
		}

		public int NumberOfTimesChangedName
		{
			get { return Message != null ? Message.numberOfTimesChangedName : 0; }
		}

		public bool ReceivedReplayEventInitialBonus
		{
			get { return Message != null && Message.receivedReplayEventInitialBonus; }
			set { if (Message != null) Message.receivedReplayEventInitialBonus = value; }
		}

		/// <summary>
		/// Week number to the time the intro dialog of that week's replay event was seen.
		/// </summary>
		public Dictionary<int, int> ReplayEventIntroDialogSeenTimes
		{
			get
			{
				if (Message == null)
				{
					return new Dictionary<int, int>();
				}
				if (Message.replayEventIntroDialogSeenTimes == null)
				{
					Message.replayEventIntroDialogSeenTimes = new IntToIntDictionaryMessage();
				}
				return Message.replayEventIntroDialogSeenTimes.data;
			}
		}

		public bool HasCompletedTutorial(int tutorialId)
		{
			return Message != null && Message.tutorialsCompleted != null && Message.tutorialsCompleted.Contains(tutorialId);
		}

		public void CompleteTutorial(int tutorialId)
		{
			if (Message == null)
			{
				return;
			}
			if (Message.tutorialsCompleted == null)
			{
				Message.tutorialsCompleted = new List<int>();
			}
			Message.tutorialsCompleted.Add(tutorialId);
		}

		public int QuantityForItem(int itemId)
		{
			int quantity;
			return Inventory != null && Inventory.TryGetValue(itemId, out quantity) ? quantity : 0;
		}

		public void AddItem(int itemId, int quantity)
		{
			if (Inventory != null)
			{
				Inventory[itemId] = QuantityForItem(itemId) + quantity;
			}
		}

		public void RemoveSingleItem(int itemId)
		{
			int quantity = QuantityForItem(itemId);
			if (Inventory != null && quantity > 0)
			{
				Inventory[itemId] = quantity - 1;
			}
		}

		/// <summary>
		/// When the limited-time sale of a boost package ends; 0 when none was started.
		/// </summary>
		public long EndTimeForLimitedTimeBoostSale(int packageId)
		{
			long endTime;
			return BoostSaleEndTimes != null && BoostSaleEndTimes.TryGetValue(packageId, out endTime) ? endTime : 0;
		}

		public void UpdateEndTimeTimeForLimitedTimeBoostSale(int packageId, long endTime)
		{
			if (BoostSaleEndTimes != null)
			{
				BoostSaleEndTimes[packageId] = endTime;
			}
		}

		private Dictionary<int, int> Inventory
		{
			get
			{
				if (Message == null)
				{
					return null;
				}
				if (Message.inventory == null)
				{
					Message.inventory = new IntToIntDictionaryMessage();
				}
				return Message.inventory.data;
			}
		}

		private Dictionary<int, long> BoostSaleEndTimes
		{
			get
			{
				if (Message == null)
				{
					return null;
				}
				if (Message.boostSaleData == null)
				{
					Message.boostSaleData = new IntToLongDictionaryMessage();
				}
				return Message.boostSaleData.data;
			}
		}
	}
}
