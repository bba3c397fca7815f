/*
 * Contract for driving a level progress view: it is handed the node holder objects, then queried
 * per level index for each level's state and its display id.
 */
using UnityEngine;

namespace Belsavel.Game.LimitedTimeEvents.KingOfTheHill
{
    public interface IKingOfTheHillLevelDialogProgressViewController
    {
        void SetupLevelProgressNodes(GameObject[] levelProgressViewHolders);

        bool IsLevelCompleted(int index);
        bool IsLevelFailed(int index);
        bool IsLastLevel(int index);
        bool IsLevelAvailable(int index);
        bool IsCurrentLevel(int index);        

        string LevelDisplayId(int index);
    }
}
