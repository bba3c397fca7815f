/*
 * Orders download packages so that content for the player's current world comes first. It finds
 * the furthest level reached in the normal world and its world id, indexes the incoming packages
 * by name, and builds an ordered list of package names. Along the way it gathers every bundle
 * whose name contains "obstacle" from earlier worlds into a new "previous_obstacles" package.
 * Packages named in that list move into the result in list order. Whatever is left is appended,
 * sorted by ascending Priority through the nested comparer.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.Protobuf;
using System.Linq;
using Belsavel.Items;
using Belsavel.Game.Items;
using Belsavel.Puzzle;
using Belsavel.Levels;

namespace Belsavel.Game
{
public class AppPackageManagerAssistant : IPackageManagerAssistant
{
    public AppPackageManagerAssistant()
    {
    }

    #region IPackageManagerAssistant implementation

    public IList<IPackage> PrioritizePackages(ICollection<IPackage> packages)
    {
        // 1. world-x: We prioritize the world that you're currently on 
        // 2. previous_obstacles: Obstacle assets that will appear in the world upto which you've unlocked
        // 3. world_icons, then world-x: Next world down the line
        // 4. assets that you need for the other worlds (ORDERED)
        int currentLevel = GameContextModel<ILevelDataDictionaryMessage, PuzzleLevelDataDictionary>.Instance.FurthestLevelInNormalWorld(PuzzleLevelProgressDictionary.Instance) ;
        // The world id comes from the furthest normal-world level, so it stays the same while the
        // player replays earlier levels.
        int currentWorld = Worlds.Instance.WorldIdForLevelId(currentLevel);

        Dictionary<string, IPackage> mapping = new Dictionary<string, IPackage>();
        foreach (IPackage package in packages)
        {
            // Package names must be unique, because Dictionary.Add throws on a duplicate key.
            mapping.Add(package.Name, package);
        }

        // we don't want to modify the list
        List<IPackage> prioritizedList = new List<IPackage>();
        List<string> priorityOrder = new List<string>();

        priorityOrder.Add(Worlds.PackageWorldKey(currentWorld));
        priorityOrder.Add("previous_obstacles");
        priorityOrder.Add("world_icons");
        // For example, with currentWorld 4 the final order is world 4, previous_obstacles,
        // world_icons, world 5, then world 3 and world 2 from the loop below, then worlds 6 up to
        // the last world.
        priorityOrder.Add(Worlds.PackageWorldKey(currentWorld+1));

        PackageMessage prevMsg = new PackageMessage();
        prevMsg.name = "previous_obstacles";
        prevMsg.bundles = new List<string>();
        // Walks the earlier worlds from the nearest one down to world 2. Each world that has a
        // package is queued after the next world and has its obstacle bundles copied into the
        // combined package.
        for(int i=currentWorld - 1; i >= 2;i--)
        {
            string worldPackage = Worlds.PackageWorldKey(i);
            IPackage package = mapping.GetValueOrDefault(worldPackage);
            if(package == null)
                continue;
            priorityOrder.Add(worldPackage);
            for(int j=0;j<package.Bundles.Count;j++)
            {
                if(package.Bundles[j].Contains("obstacle"))
                {
                    prevMsg.bundles.Add(package.Bundles[j]);
                }
            }
        }

        // The combined package exists only if at least one obstacle bundle was found. Otherwise
        // its name in priorityOrder matches nothing and is skipped.
        if(!prevMsg.bundles.IsEmpty())
        {
            IPackage prevPackage = new Package(prevMsg);
            mapping.Add(prevPackage.Name, prevPackage);
        }

        // Worlds beyond the next one follow in ascending order, up to and including
        // NumberOfWorlds().
        for(int i=currentWorld+2;i<=Worlds.Instance.NumberOfWorlds();i++)
        {
            priorityOrder.Add(Worlds.PackageWorldKey(i));
        }

        for(int i=0;i<priorityOrder.Count;i++)
        {
            IPackage package = mapping.GetValueOrDefault(priorityOrder[i]);
            if(package == null)
                continue;
            prioritizedList.Add(package);
            // Removing each placed package keeps it out of the leftovers appended below, so no
            // package appears twice.
            mapping.Remove(priorityOrder[i]);
        }

        // add the rest of the items
        if(!mapping.IsEmpty())
        {
            List<IPackage> rest = mapping.Values.ToList<IPackage>();
            rest.Sort(new PackageComparer());
            prioritizedList.AddRange(rest);
        }

        return prioritizedList;
    }

    class PackageComparer : IComparer<IPackage>
    {
        public int Compare(IPackage x, IPackage y)
        {
            // Sorts by ascending Priority, so a lower value comes earlier. Equal priorities
            // compare as 0, and List.Sort keeps no particular order between them.
            if(x.Priority < y.Priority)
            {
                return -1;
            }
            else if(x.Priority > y.Priority)
            {
                return 1;
            }
            return 0;
        }        
    }
    #endregion
}
}
