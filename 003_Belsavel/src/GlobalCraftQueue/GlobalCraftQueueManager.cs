/*
 * Answers cost, timing, fullness and lock questions for global craft queues, and runs their
 * enqueue, fertilize, store and unlock actions. Queue definitions and per-user queue records are
 * read from two game-context models bound in Initialize. Each call wraps the current messages in
 * new queue objects and hands them to the CraftQueueManager, together with the global change-event
 * factory. A user record must exist before an action can succeed, and EnqueueGlobalCraft creates
 * that record itself. Until Initialize has run, definitions read as missing and user records live
 * only in a local dictionary.
 */
using System.Collections.Generic;
using Belsavel.CellBoard;
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.CraftQueue;
using Belsavel.Currency;

namespace Belsavel.GlobalCraftQueue
{
	/// <summary>
	/// Craft queues shared by every board item of one category/subcategory. The queue definitions
	/// and the user's queues come from the game context; the queue rules are the CraftQueueManager's.
	/// </summary>
	public class GlobalCraftQueueManager : IGlobalCraftQueueManager
	{
		/// <summary>
		/// These property names bind the two models to their game-context data. The definitions use
		/// the SDV cache type and the user queues use the User cache type.
		/// </summary>
		public const string kGlobalCraftQueuesPropertyName = "GlobalCraftQueues";
		public const string kUserGlobalCraftQueuesPropertyName = "UserGlobalCraftQueues";

		private class QueueModel : GameContextModel<GlobalCraftQueueDictionaryMessage>
		{
			public GlobalCraftQueueDictionaryMessage Value { get { return Data; } }
		}

		private class UserQueueModel : GameContextModel<UserGlobalCraftQueueDictionaryMessage>
		{
			public UserGlobalCraftQueueDictionaryMessage Value { get { return Data; } }
		}

		private QueueModel _queues;
		private UserQueueModel _userQueues;
		/// <summary>
		/// Stands in for the user model while that model has no data. Entries written here are no
		/// longer read once the model's dictionary is present.
		/// </summary>
		private readonly Dictionary<int, UserGlobalCraftQueueMessage> _localUserQueues = new Dictionary<int, UserGlobalCraftQueueMessage>();

		public void Initialize()
		{
			GameContextController controller = UnityEngine.Object.FindObjectOfType<GameContextController>();
			// Returns early when no GameContextController exists in the scene or the models are
			// already bound. Repeat calls therefore do nothing, but a call after Dispose binds the
			// models again.
			if (controller == null || _queues != null)
			{
				return;
			}
			_queues = new QueueModel();
			_queues.InitGameContextModel(controller, kGlobalCraftQueuesPropertyName, CacheDataType.SDV, true);
			_userQueues = new UserQueueModel();
			_userQueues.InitGameContextModel(controller, kUserGlobalCraftQueuesPropertyName, CacheDataType.User, true);
		}

		public void Dispose()
		{
			if (_queues != null)
			{
				_queues.Dispose();
			}
			if (_userQueues != null)
			{
				_userQueues.Dispose();
			}
			_queues = null;
			_userQueues = null;
		}

		private IGlobalCraftQueue GetQueue(int craftQueueId)
		{
			object message;
			var data = _queues == null ? null : _queues.Value;
			// Null when the definitions are missing, the id is absent, or the stored object is not
			// an IGlobalCraftQueueMessage.
			if (data == null || data.data == null || !data.data.TryGetValue(craftQueueId, out message) || !(message is IGlobalCraftQueueMessage))
			{
				return null;
			}
			// A new DefaultGlobalCraftQueue is built on every call.
			var queue = new DefaultGlobalCraftQueue();
			queue.SetupWithMessage((IGlobalCraftQueueMessage)message);
			return queue;
		}

		private Dictionary<int, UserGlobalCraftQueueMessage> UserQueueMessages
		{
			get
			{
				var data = _userQueues == null ? null : _userQueues.Value;
				// All reads and writes of user records go through this property, so they hit the
				// model's dictionary when it exists and the local fallback otherwise.
				return data != null && data.data != null ? data.data : _localUserQueues;
			}
		}

		private UserGlobalCraftQueue GetUserQueue(int craftQueueId)
		{
			UserGlobalCraftQueueMessage message;
			// Null when the user has no record for the id. Otherwise the stored message is wrapped
			// in a new object.
			return UserQueueMessages.TryGetValue(craftQueueId, out message) ? new UserGlobalCraftQueue(message) : null;
		}

		public int GetFertilizeCost(int craftQueueId, int slotIndex, long now)
		{
			UserGlobalCraftQueue userQueue = GetUserQueue(craftQueueId);
			if (userQueue == null)
			{
				return 0;
			}
			ICurrencyCost cost = CraftQueueManagerFactory.GetCraftQueueManager().GetFertilizeCurrencyCost(userQueue, slotIndex, now);
			// Only the Favor part of the currency cost is returned. For example, a cost of 12
			// Favor plus another currency returns 12, and a cost with no Favor returns 0.
			ICurrencyAmount amount = cost.GetCurrencyAmount((int)CurrencyType.Favor);
			return amount == null ? 0 : (int)amount.Amount;
		}

		public long TimeRemainingUntilSlotFinishes(int craftQueueId, int slotIndex, long now)
		{
			UserGlobalCraftQueue userQueue = GetUserQueue(craftQueueId);
			// Returns 0 for a queue the user does not have.
			return userQueue == null ? 0 : CraftQueueManagerFactory.GetCraftQueueManager().TimeRemainingUntilSlotFinishes(userQueue, slotIndex, now);
		}

		public int UnlockNextSlotCost(int craftQueueId)
		{
			IGlobalCraftQueue queue = GetQueue(craftQueueId);
			UserGlobalCraftQueue userQueue = GetUserQueue(craftQueueId);
			// Also 0 when the definition or the user record is missing, so 0 does not by itself
			// mean the slot is free.
			return queue == null || userQueue == null ? 0 : CraftQueueManagerFactory.GetCraftQueueManager().UnlockNextSlotFavorCost(queue, userQueue);
		}

		public bool EnqueueGlobalCraft(int craftQueueId, int craftId)
		{
			// The user record is created first, so enqueueing on a locked queue unlocks it with
			// the definition's initial slots.
			AddIndividualGlobalCraftQueueIfMissing(craftQueueId);
			return CraftQueueManagerFactory.GetCraftQueueManager().EnqueueCraft(GetQueue(craftQueueId), GetUserQueue(craftQueueId), GlobalCraftQueueChangeEventFactory.GetGlobalCraftQueueChangeEventFactory(), craftId);
		}

		public bool FertilizeGlobalCraft(int craftQueueId, int slotIndex)
		{
			UserGlobalCraftQueue userQueue = GetUserQueue(craftQueueId);
			if (userQueue == null)
			{
				return false;
			}
			var manager = CraftQueueManagerFactory.GetCraftQueueManager();
			// Both costs are computed from the same now, so the favor and currency costs describe
			// the same moment.
			long now = TimeUtils.Now;
			return manager.FertilizeCraft(GetQueue(craftQueueId), userQueue, GlobalCraftQueueChangeEventFactory.GetGlobalCraftQueueChangeEventFactory(), slotIndex,
				manager.GetFertilizeFavorCost(userQueue, slotIndex, now), manager.GetFertilizeCurrencyCost(userQueue, slotIndex, now));
		}

		public bool StoreGlobalCraft(int craftQueueId, int slotIndex = 0)
		{
			return CraftQueueManagerFactory.GetCraftQueueManager().StoreCraft(GetQueue(craftQueueId), GetUserQueue(craftQueueId), GlobalCraftQueueChangeEventFactory.GetGlobalCraftQueueChangeEventFactory(), slotIndex);
		}

		public bool UnlockNextSlot(int craftQueueId)
		{
			IGlobalCraftQueue queue = GetQueue(craftQueueId);
			UserGlobalCraftQueue userQueue = GetUserQueue(craftQueueId);
			// Fails without calling the manager when the definition or the user record is missing.
			if (queue == null || userQueue == null)
			{
				return false;
			}
			var manager = CraftQueueManagerFactory.GetCraftQueueManager();
			return manager.UnlockNextSlot(queue, userQueue, GlobalCraftQueueChangeEventFactory.GetGlobalCraftQueueChangeEventFactory(),
				manager.UnlockNextSlotFavorCost(queue, userQueue), manager.UnlockNextSlotCurrencyCost(queue, userQueue));
		}

		public void AddGlobalCraftQueuesIfMissing(List<int> craftQueueIds)
		{
			foreach (int craftQueueId in craftQueueIds)
			{
				AddIndividualGlobalCraftQueueIfMissing(craftQueueId);
			}
		}

		public void AddIndividualGlobalCraftQueueIfMissing(int craftQueueId)
		{
			// Existing records are left alone, so repeat calls keep the slots already unlocked.
			if (UserQueueMessages.ContainsKey(craftQueueId))
			{
				return;
			}
			IGlobalCraftQueue queue = GetQueue(craftQueueId);
			var message = new UserGlobalCraftQueueMessage(craftQueueId);
			// An unknown definition gives a record with 0 unlocked slots.
			message.unlockedSlots = queue == null ? 0 : queue.InitialQueueSlots;
			message.startTime = TimeUtils.Now;
			// Writes straight into the user model's dictionary, or into the local fallback when
			// that model has no data.
			UserQueueMessages[craftQueueId] = message;
		}

		public bool IsGlobalCraftQueueFull(int globalCraftQueueId)
		{
			IGlobalCraftQueue queue = GetQueue(globalCraftQueueId);
			UserGlobalCraftQueue userQueue = GetUserQueue(globalCraftQueueId);
			if (queue == null || userQueue == null)
			{
				return false;
			}
			// Capacity is the larger of the initial and unlocked slot counts. With 2 initial, 3
			// unlocked and 3 queued, the queue is full; with 2 queued it is not. A missing
			// definition or record counts as not full.
			return userQueue.QueuedCraftCount >= System.Math.Max(queue.InitialQueueSlots, userQueue.UnlockedSlotCount);
		}

		/// <summary>A queue is locked until the user has it.</summary>
		public bool IsGlobalCraftQueueLocked(int globalCraftQueueId)
		{
			// The record is created by AddIndividualGlobalCraftQueueIfMissing, directly or through
			// EnqueueGlobalCraft or AddGlobalCraftQueuesIfMissing.
			return !UserQueueMessages.ContainsKey(globalCraftQueueId);
		}

		/// <summary>The board cell whose item works this queue (same category, and subcategory if the queue names one); 0 if none.</summary>
		public ulong GetCellIdForGlobalCraftQueueId(int globalCraftQueueId)
		{
			IGlobalCraftQueue queue = GetQueue(globalCraftQueueId);
			if (queue == null)
			{
				return 0;
			}
			// The first matching cell in CellRegistry order wins. A queue subcategory of 0 matches
			// any subcategory.
			foreach (Cell cell in CellRegistry.Instance.Cells)
			{
				if (cell == null || cell.item == null || cell.item.Category != queue.Category)
				{
					continue;
				}
				if (queue.Subcategory == 0 || cell.item.SubCategory == queue.Subcategory)
				{
					return cell.CellId;
				}
			}
			return 0;
		}
	}
}
