using System;
using System.Collections.Generic;
using System.Linq;
using Belsavel.Core;
using Belsavel.Puzzle;

namespace Belsavel.Game
{
  /// <summary>
  /// Lookups over the downloaded world metadata, keyed by world id. Most queries return -1 or null
  /// while no data is present.
  /// </summary>
  public class Worlds : GameContextModel<WorldsMessage, Worlds>
  {
    public Worlds ()
    {
    }

    // find the world id for the specified level id

    public int WorldIdForLevelId(int levelId)
    {
      // Ids of zero or below never map to a world. If a level appears in several worlds, the first
      // world the dictionary enumerates wins.
      if (!HasData() || levelId <= 0)
        return -1;
      foreach (var item in Data.data.Values)
      {
        if(IsValidWorld(item))
        {
          if(item.levels != null && Array.IndexOf(item.levels, levelId) != -1)
          {
            return item.id;
          }
        }
      }
      return -1;
    }

    // Get a list of all levels in the specified world
    public int[] LevelIdsInWorld(int worldId)
    {
      if (!HasData ())
        return null;
      if (Data.data.ContainsKey (worldId)) 
      {
        MetaWorldMessage world = Data.data [worldId];
        return world.levels;
      }
      else 
      {
        return null;
      }
    }

    // Get the max levelid we have in all worlds
    public int HighestLevelIdInWorlds()
    {
      // Starts at 1, so with no worlds or no levels the result is 1, not 0.
      int max = 1;

      foreach (var world in Data.data.Values) 
      {
        if(IsValidWorld(world))
        {
          if(world.levels != null)
          {
            for(int i=0; i<world.levels.Length; i++)
            {
              if (world.levels[i] > max)
                max = world.levels[i];
            }
          }
        }
      }

      return max;
    }

    // Get total number of worlds we have downloaded from the server
    public int NumberOfWorlds()
    {
      if (!HasData ())
        return -1;
      return Data.data.Count;
    }

    // Get the world ids in sorted fashion
    public List<int> SortedWorldIds()
    {
      List<int> worldIds = Enumerable.ToList (Data.data.Keys);
      worldIds.Sort ();
      return worldIds;
    }


    public string NameForWorldId(int worldId)
    {
      if (!HasData ())
        return null;
      MetaWorldMessage metaWorld = null;
      Data.data.TryGetValue (worldId, out metaWorld);
      if (metaWorld != null)
        return metaWorld.worldName;
      else
        return null;
    }

    // we want the total number of stars possible in that world to calculate the star count stats
    public int TotalStarsPossibleInWorld(int worldId)
    {
      var levelIds = LevelIdsInWorld (worldId);
      if (levelIds == null)
        return 0;
      // Three stars per level, so a 12-level world allows 36.
      return levelIds.Length * 3;
    }

    // taking into account level completions we want the total number of stars that the player has collected from this world so far
    public int StarsCompletedInWorld(int worldId)
    {
      var levelIds = LevelIdsInWorld (worldId);
      if (levelIds == null)
        return 0;
      int stars = 0;
      
      for (int i=0; i<levelIds.Length; i++) 
      {
        stars += PuzzleLevelProgressDictionary.Instance.StarsForLevel (levelIds [i]);
      }
      
      return stars;
    }

    /// <summary>
    /// Returns a fraction from 0 to 1, not a percentage.
    /// </summary>
    public float CompletionPercentageForWorld(int worldId, int levelId=-1)
    {
      // If we don't have a levelId we use the furthest level id to determine the world we're in
      int currentLevelId = 1;
      if (levelId == -1)
      {
        var furthestLevels = PuzzleLevelDataDictionary.Instance.FurthestLevels(PuzzleLevelProgressDictionary.Instance);
        if (furthestLevels.Count > 0)
          currentLevelId = furthestLevels[0];

      }
      else
      {
        currentLevelId = levelId;
      }

      var currentWorldId = WorldIdForLevelId (currentLevelId);
      // A level that maps to no world counts as past all content. Only coming-soon worlds then
      // read as unstarted.
      if (currentWorldId < 0)
      {
        if (IsComingSoonWorld(worldId))
        {
          return 0.0f;
        }
        else
        {
          return 1.0f; // we are in the last level ever, all worlds are complete
        }
      }

      // already complete worlds
      if (currentWorldId > worldId) 
      {
        return 1.0f;
      }

      // World ids compare by order, so lower ids than the current world count as finished.
      if (currentWorldId < worldId) 
      {
        return 0;
      }

      // in the world we really want to animate correctly
      var levelsInWorld = LevelIdsInWorld (currentWorldId);
      // Assumes a world's level ids run consecutively upward from levels[0]. For levels 11..20
      // with current level 14 this gives 3/10 = 0.3; the current level itself is not counted.
      int levelsComplete = currentLevelId - levelsInWorld[0];
      float completion = (float)levelsComplete / (float)levelsInWorld.Length;
      return completion;
    }

    public bool IsWorldUnLocked(int worldId)
    {
      // World 1 skips both the package check and the level check.
      if (worldId == 1)
      {
        return true;
      }

      //Some worlds have no content: either not implemented yet or leftover from removing worlds. These are
      //never reported as unlocked. This avoids a crash in this method.
      var worldLevels = Worlds.Instance.LevelIdsInWorld(worldId);
      if(worldLevels == null || worldLevels.IsEmpty())
      {
        return false;
      }

      // This holds the world's own first level, so unlocking follows that level's unlock state.
      int prevWorldFirstLevel = worldLevels[0];
      //Only unlocked if the world's first level is unlocked and package is downloaded
      bool isPackageDownloaded = PackageManager.Instance.IsDownloaded( String.Format( "world_{0}", worldId.ToString( "00" ) ) );
      bool isLevelComplete = PuzzleLevelDataDictionary.Instance.IsUnlocked( prevWorldFirstLevel, PuzzleLevelProgressDictionary.Instance );
      return isLevelComplete && isPackageDownloaded;
    }

    // World 1 ships with the game; any other world's package must have been downloaded.
    public bool IsWorldDownloaded(int worldId)
    {
      return worldId == 1 || PackageManager.Instance.IsDownloaded(PackageWorldKey(worldId));
    }

    private bool IsValidWorld(MetaWorldMessage message)
    {
      return true;
    }

    /// <summary>
    /// Bounds are exclusive: 1000 and 2000 are not coming-soon ids.
    /// </summary>
    public static bool IsComingSoonWorld( int worldId )
    {
      // Coming soon world ids are in the range 1001-1999
      return (worldId > 1000 && worldId < 2000);
    }

    public static string PackageWorldKey( int worldId )
    {
      return String.Format( "world_{0}", worldId.ToString( "00" ) );
    }
  }
}
