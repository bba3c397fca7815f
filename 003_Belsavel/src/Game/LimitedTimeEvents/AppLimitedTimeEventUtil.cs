/*
 * Static helpers that answer questions about limited-time events, such as an event's world,
 * prefab, icons, remaining time, global or king-of-the-hill task, and whether dialogs can be shown
 * now. Lookups by event id go through LimitedTimeEventListFactory. Questions about the current
 * event ask the manager from LimitedTimeEventManagerLocator instead. Missing events or tasks give
 * a fallback value (null, 0, -1, false, empty or EventTypeNone) rather than throwing.
 */
using Belsavel.AutoPlay;
using Belsavel.Core;
using Belsavel.Game;
using UnityEngine;
using Belsavel.UI;
using Belsavel.LimitedTimeEvents.GlobalEvents;
using Belsavel.LimitedTimeEvents;

namespace Belsavel.Game.LimitedTimeEvents
{
public class AppLimitedTimeEventUtil
{
	/// <summary>
	/// Only ids strictly above 2000 count, so 2000 itself is not an event world.
	/// </summary>
	public static bool IsLimitedTimeEventWorld(int worldId)
	{
		return worldId > 2000;
	}

	/// <summary>
	/// Scans every event and returns the first whose task WorldId equals worldId, or 0 when none
	/// does. A worldId of 0 matches any event with no task, because GetLimitedTimeEventWorldId also
	/// returns 0 in that case.
	/// </summary>
	public static int GetLimitedTimeEventIdForWorld(int worldId)
	{
		foreach (var ev in LimitedTimeEventListFactory.GetEventsList())
		{
			var specialEvent = ev as SpecialWorldEvent;
			if (specialEvent != null && worldId == GetLimitedTimeEventWorldId(specialEvent.EventId))
			{
				return specialEvent.EventId;
			}
		}
		
		return 0;
	}
	
	/// <summary>
	/// Returns empty when no event owns the world, but can still return null when the event or its
	/// task is missing.
	/// </summary>
	public static string GetLimitedTimeEventWorldPrefabName(int worldId) {
        int eventId = GetLimitedTimeEventIdForWorld(worldId);
        
        if(eventId > 0)
        {
            return GetSpecialWorldPrefabName(eventId);
        }
        
        return string.Empty;
    }
	
	public static string GetSpecialWorldPrefabName(int eventId)
    {
        var specialEvent = LimitedTimeEventListFactory.GetEventById(eventId) as SpecialWorldEvent;
		
		if(specialEvent == null)
		{
			return null;
		}
		
        var evTask = specialEvent.GetEventTask();
        if (evTask == null)
        {
            return null;
        }

        return evTask.WorldPrefabName;
    }

	public static int GetLimitedTimeEventWorldId(int eventId)
    {
        var specialEvent = LimitedTimeEventListFactory.GetEventById(eventId) as SpecialWorldEvent;

		if(specialEvent == null)
		{
			return 0;
		}

        var evTask = specialEvent.GetEventTask();
        if (evTask == null)
        {
            return 0;
        }

        return evTask.WorldId;
    }
	

    /// <summary>
    /// Subtracts the current time from EndTime, so the result goes negative once the event has
    /// ended. For example, an EndTime of 1000 at time 940 gives 60. Unknown ids give 0, which looks
    /// the same as an event ending right now.
    /// </summary>
    public static int GetRemainingTimeForEvent(int eventId) {
        var specialEvent = LimitedTimeEventListFactory.GetEventById(eventId) as SpecialWorldEvent;
        if(specialEvent == null) {
            return 0;
        }
        return specialEvent.EndTime - (int)TimeUtils.Now;
    }
    
    /// <summary>
    /// The icon lookups below return false or null for an unknown id, and callers must handle that.
    /// </summary>
    public static bool IsIconAnimatedById(int eventId)
    {
        var specialEvent = LimitedTimeEventListFactory.GetEventById(eventId) as SpecialWorldEvent;

		if(specialEvent == null)
		{
			return false;
		}

        return specialEvent.EventIconIsAnimated;
    }
    
    public static bool IsExitIconAnimatedById(int eventId)
    {
        var specialEvent = LimitedTimeEventListFactory.GetEventById(eventId) as SpecialWorldEvent;

        if(specialEvent == null)
        {
            return false;
        }

        return specialEvent.EventExitIconIsAnimated;
    }

	public static string GetLimitedTimeEventWorldExitIconPrefabById(int eventId)
	{
		var specialEvent = LimitedTimeEventListFactory.GetEventById(eventId) as SpecialWorldEvent;

		if(specialEvent == null)
		{
			return null;
		}

		return specialEvent.EventExitIconPrefabNameString;
	}

	public static string GetLimitedTimeEventWorldEnterIconPrefabById(int eventId)
	{
		var specialEvent = LimitedTimeEventListFactory.GetEventById(eventId) as SpecialWorldEvent;

		if(specialEvent == null)
		{
			return null;
		}

		return specialEvent.EventEnterIconPrefabNameString;
	}

	public static string GetLimitedTimeEventWorldExitIconById(int eventId)
	{
		var specialEvent = LimitedTimeEventListFactory.GetEventById(eventId) as SpecialWorldEvent;

		if(specialEvent == null)
		{
			return null;
		}

		return specialEvent.EventExitIconImageFilenameString;
	}

	public static string GetLimitedTimeEventWorldIconById(int eventId)
	{
		var specialEvent = LimitedTimeEventListFactory.GetEventById(eventId) as SpecialWorldEvent;

		if(specialEvent == null)
		{
			return null;
		}

		return specialEvent.EventIconImageFilenameString;
	}

    public static bool IsInSpecialWorld()
    {
        // Guards against the controller not existing yet, such as during startup.
        if(ApplicationController.IsInstantiated() && ApplicationController.Instance.WorldMapController != null) 
        {
            return ApplicationController.Instance.WorldMapController.IsInSpecialWorld();
        }

        return false;
    }

        /// <summary>
        /// Returns false while the auto-play bot is enabled, even if a global event is running. It
        /// also needs the current task to be a GlobalEventEventTask and the event not to be
        /// expired.
        /// </summary>
        public static bool IsGlobalEventActive()
    {
        var activeEvent = LimitedTimeEventManagerLocator.GetManager().ActiveEventUserCanParticipateIn() as SpecialWorldEvent;
        if(activeEvent == null)
        {
            return false;
        }
        var bot = AutoPlayBotServiceLocator.GetAutoPlayBot();
        if(bot.AutoPlayEnabled)
        {
            return false;
        }
        return activeEvent.GetCurrentTask() is GlobalEventEventTask && !activeEvent.IsExpiredEvent();
    }

    /// <summary>
    /// Looks at GetCurrentTask rather than GetEventTask and ignores expiry, so an ended global
    /// event still counts.
    /// </summary>
    public static bool IsGlobalEventByEventId(int eventId)
    {
        var globalEvent = LimitedTimeEventListFactory.GetEventById(eventId) as SpecialWorldEvent;
        if (globalEvent == null)
        {
            return false;
        }
        return globalEvent.GetCurrentTask() as GlobalEventEventTask != null;
    }

    public static GlobalEventType GlobalEventEventTypeByEventId(int eventId)
    {
        var globalEvent = LimitedTimeEventListFactory.GetEventById(eventId) as SpecialWorldEvent;
        if (globalEvent == null)
        {
            return GlobalEventType.EventTypeNone;
        }

        var task = globalEvent.GetCurrentTask() as GlobalEventEventTask;
        if (task == null)
        {
            return GlobalEventType.EventTypeNone;
        }

        return task.EventType;
    }

    /// <summary>
    /// Returns -1 when there is no event or no global task, and
    /// GlobalEventGoalTypeImageNameByEventId relies on that value.
    /// </summary>
    public static int GlobalEventGoalTypeIdByEventId(int eventId)
    {
        var globalEvent = LimitedTimeEventListFactory.GetEventById(eventId) as SpecialWorldEvent;
        if (globalEvent == null)
        {
            return -1;
        }

        var task = globalEvent.GetCurrentTask() as GlobalEventEventTask;
        if (task == null)
        {
            return -1;
        }

        return task.GoalType;
    }

    /// <summary>
    /// Turns the goal type id into a RecipeType name. Three drink-like recipe types share one
    /// image, and any other id except -1 uses the ingredient image. For example, -1 gives an empty
    /// string. An id with no enum name gets a null name and still goes to IngredientImage.
    /// </summary>
    public static string GlobalEventGoalTypeImageNameByEventId(int eventId)
    {
        var goalTypeId = GlobalEventGoalTypeIdByEventId(eventId);
        string goalTypeName = System.Enum.GetName(typeof(Game.Recipe.RecipeType), goalTypeId);
        if(goalTypeName == "RecipeTypeJuicebox" || 
           goalTypeName == "RecipeTypeCoffee" ||
           goalTypeName == "RecipeTypeCoconut")
        {
            return "juicebox_bigger.png";
        }
        else if(goalTypeId != -1)
        {
            return Game.Recipe.IngredientImage(Game.Recipe.RecipeState.RecipeStateNone, (Game.Recipe.RecipeType)goalTypeId);
        }
        return string.Empty;
    }

    public static bool IsLevelBlackListedInCurrentGlobalEvent(int levelId)
    {
        // Uses the event the user can participate in and does not check expiry.
        var activeEvent = LimitedTimeEventManagerLocator.GetManager().ActiveEventUserCanParticipateIn() as SpecialWorldEvent;
        if(activeEvent == null)
        {
            return false;
        }

        var task = activeEvent.GetCurrentTask() as GlobalEventEventTask;
        if(task == null)
        {
            return false;
        }

        var globalEventBlackListedLevelIds = task.BlackListedLevels;

        return globalEventBlackListedLevelIds.Contains(levelId);
    }

    public static bool IsKingOfTheHillEventByEventId(int eventId)
    {
        var koth = LimitedTimeEventListFactory.GetEventById(eventId) as SpecialWorldEvent;
        if (koth == null)
        {
            return false;
        }
        return koth.GetCurrentTask() as KingOfTheHillEventTask != null;
    }

    public static bool IsKingOfTheHillEventActive()
    {
        var activeEvent = LimitedTimeEventManagerLocator.GetManager().ActiveEventUserCanParticipateIn() as SpecialWorldEvent;
        if (activeEvent == null)
        {
            return false;
        }
        return activeEvent.GetCurrentTask() is KingOfTheHillEventTask && !activeEvent.IsExpiredEvent();
    }

    public static bool IsKingOfTheHillLevelByLevelId (int levelId)
    {
        int worldId = Game.Worlds.Instance.WorldIdForLevelId(levelId);
        return IsKingOfTheHillWorldByWorldId(worldId);
    }

    public static bool IsKingOfTheHillWorldByWorldId (int worldId)
    {
        // Needs both an active king-of-the-hill event and a match with SpecialWorldNumber. That
        // number comes from the eligible event, a different manager query from the participation
        // check.
        return AppLimitedTimeEventUtil.IsKingOfTheHillEventActive() && worldId == AppLimitedTimeEventUtil.SpecialWorldNumber();
    }

    /// <summary>
    /// Returns 0 when there is no eligible event or it has no task.
    /// </summary>
    public static int SpecialWorldNumber()
    {
        SpecialWorldEvent currentEvent = LimitedTimeEventManagerLocator.GetManager().ActiveEventUserIsEligibleFor() as SpecialWorldEvent;
        if (currentEvent != null && currentEvent.GetEventTask() != null)
        {
            return currentEvent.GetEventTask().WorldId;
        }
        return 0;
    }

	public static bool IsPresentableStateForDialogs()
    {
        WorldMapController worldMapController = null;
        if (ApplicationController.IsInstantiated())
        {
            worldMapController = ApplicationController.Instance.WorldMapController;
        }

        if (worldMapController == null)
        {
            return false;
        }

        WorldMapState state = worldMapController.stateController.CurrentState;

        // All four checks must hold: the map is active and interactable, no map is loading, and no
        // other map state is running.
        return worldMapController.MapIsActive && worldMapController.Interactable && !worldMapController.IsLoadingMap() && state == WorldMapState.WorldMapStateNone;
    }

    /// <summary>
    /// Returns null when no global event is running. AppGlobalEventDelegate then falls back to a
    /// multiplier of 1.
    /// </summary>
    public static int[] GetGlobalEventPointMultiplierTiers()
    {
        var globalEvent = LimitedTimeEventManagerLocator.GetManager().ActiveEventUserCanParticipateIn() as SpecialWorldEvent;
        if (globalEvent == null)
        {
            return null;
        }

        var task = globalEvent.GetCurrentTask() as GlobalEventEventTask;
        if (task == null)
        {
            return null;
        }

        return task.PointMultiplierTiers;
    }
}
}
