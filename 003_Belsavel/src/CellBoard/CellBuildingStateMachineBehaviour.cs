/*
 * Animator state behaviour that holds a CellBuildingBehaviour reference, which is assigned from
 * outside.
 */
namespace Belsavel.CellBoard
{
    using UnityEngine;

    public class CellBuildingStateMachineBehaviour : StateMachineBehaviour
    {
        public CellBuildingBehaviour BuildingBehaviour { get; set; }
    }
}
