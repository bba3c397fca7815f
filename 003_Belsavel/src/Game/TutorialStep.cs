/*
 * Runs one tutorial step on a reused object. OnStepEnter clears whatever the previous step left,
 * builds an action for the step's action type and a component for each entry of the step's
 * component map, and sets them up against the board. While the step runs, the board asks whether
 * input is blocked and whether a touch, swap, boost choice or boost target is allowed. Each of
 * those checks is passed to the action and is false when there is none. OnStepExit lets the action
 * finish and then tears everything down, and a null stepMessage leaves the step empty.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Belsavel.Game
{
	/// <summary>
	/// The running step of a puzzle tutorial: the action the player must do and the components
	/// (arrow, tooltip, dialog, spotlight) that show it. Tutorial reuses one step object and swaps
	/// its stepMessage for each step.
	/// </summary>
	public class TutorialStep
	{
		public TutorialStepMessage stepMessage;
		public GameObject parentGameObject;

		TutorialAction _action;
		readonly List<ITutorialComponent> _components = new List<ITutorialComponent>();

		/// <summary>
		/// Actions done on the map rather than in a level.
		/// </summary>
		public static bool ActionIsMapOnly(int actionType)
		{
			// The int is cast to the enum without a check, so an unknown number simply returns
			// false.
			switch ((TutorialActionType)actionType)
			{
			case TutorialActionType.TutorialActionTypeTapStarGate:
			case TutorialActionType.TutorialActionTypeShowUnlockStarGateDialog:
			case TutorialActionType.TutorialActionTypeTapCollectionsButton:
			case TutorialActionType.TutorialActionTypeTapLevelNode:
			case TutorialActionType.TutorialActionTypeTapReplayTokensButton:
			case TutorialActionType.TutorialActionTypeTapReplayEventLeaderboardButton:
			case TutorialActionType.TutorialActionTypeTapKingOfTheHillWorldHUDButton:
				return true;
			}
			return false;
		}

		/// <summary>
		/// The in-level actions; map and event actions are run by their own screens.
		/// </summary>
		static TutorialAction MakeAction(TutorialActionType actionType)
		{
			// Types with no case give no action, including every map-only type except
			// TapCollectionsButton. The step still shows its components, but every Valid check
			// then rejects input.
			switch (actionType)
			{
			case TutorialActionType.TutorialActionTypeSwapTiles: return new TutorialActionSwap();
			case TutorialActionType.TutorialActionTypeShowTooltip:
			case TutorialActionType.TutorialActionTypeShowDialog: return new TutorialActionDialog();
			case TutorialActionType.TutorialActionTypeSelectPowerUp: return new TutorialActionSelectBoost();
			case TutorialActionType.TutorialActionTypeUseSlotPowerUp: return new TutorialActionUseBoostOnSlot();
			case TutorialActionType.TutorialActionTypePlayCollectionsAnimation: return new TutorialActionPlayCollectionsAnimation();
			case TutorialActionType.TutorialActionTypeAutoCloseDialog: return new TutorialActionAutoCloseDialog();
			case TutorialActionType.TutorialActionTypeTapCollectionsButton: return new TutorialActionTapCollectionsButton();
			}
			return null;
		}

		static ITutorialComponent MakeComponent(TutorialComponentType componentType)
		{
			switch (componentType)
			{
			case TutorialComponentType.Arrow: return new TutorialComponentArrow();
			case TutorialComponentType.Tooltip: return new TutorialComponentTooltip();
			case TutorialComponentType.Dialog: return new TutorialComponentDialog();
			case TutorialComponentType.Spotlight: return new TutorialComponentSpotlight();
			}
			return null;
		}

		TutorialActionType ActionType
		{
			// A null message or a null action reads as TutorialActionNone, so BlockInput returns
			// true for such a step.
			get { return stepMessage == null || stepMessage.action == null ? TutorialActionType.TutorialActionNone : stepMessage.action.GetActionType(); }
		}

		public void OnStepEnter(AppPuzzleBoard board)
		{
			// Cleaning up first means a new step on the reused object never keeps the previous
			// step's arrow or dialog, even when OnStepExit was not called.
			CleanUp();
			if (stepMessage == null)
			{
				return;
			}
			_action = MakeAction(ActionType);
			if (_action != null)
			{
				// stepMessage.action cannot be null here, because a null action gives
				// TutorialActionNone, which MakeAction has no case for.
				_action.SetupWithMessage(stepMessage.action.Action());
				_action.OnStepEnter(board);
			}
			if (stepMessage.components == null)
			{
				return;
			}
			foreach (KeyValuePair<TutorialComponentType, Belsavel.Core.Protobuf.ProtobufMessage> pair in stepMessage.components.Components)
			{
				ITutorialComponent component = MakeComponent(pair.Key);
				if (component == null)
				{
					continue;
				}
				// Each component gets the parent object, the step's action type and the board, so
				// it can place itself and react to that action.
				component.Setup(pair.Value, parentGameObject, ActionType, board);
				_components.Add(component);
			}
		}

		public void OnStepExit(AppPuzzleBoard board)
		{
			// The action's own exit runs before CleanUp, while its state still exists.
			if (_action != null)
			{
				_action.OnStepExit(board);
			}
			CleanUp();
		}

		public void CleanUp()
		{
			// Setting _action to null makes every Valid check return false until the next
			// OnStepEnter.
			if (_action != null)
			{
				_action.CleanUp();
				_action = null;
			}
			foreach (ITutorialComponent component in _components)
			{
				component.CleanUp();
			}
			_components.Clear();
		}

		/// <summary>
		/// Board input is blocked unless the step asks for a swap.
		/// </summary>
		public bool BlockInput()
		{
			// Only a swap step lets board input through; every other type, None included, blocks
			// it.
			return ActionType != TutorialActionType.TutorialActionTypeSwapTiles;
		}

		public bool ValidTouch(TileSlot slot)
		{
			// With no action, every touch is rejected.
			return _action != null && _action.ValidTouch(slot);
		}

		public bool ValidMove(TileSlot[] tileSlotsSwapped)
		{
			return _action != null && _action.ValidMove(tileSlotsSwapped);
		}

		public bool ValidBoostSelected(BonusType bonusType)
		{
			return _action != null && _action.ValidBoostSelected(bonusType);
		}

		public bool ValidBoostSlotSelected(TileSlot slot)
		{
			return _action != null && _action.ValidBoostSlotSelected(slot);
		}
	}
}
