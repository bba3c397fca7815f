/*
 * Drives a cell's construction timer through an Animator state machine. On Awake it subscribes to
 * the cell item's load event and builds the model for the cell id. It then puts an instantiated
 * copy of a controller from Resources on the Animator, and hands itself to each state machine
 * behaviour on it. When the item loads, it either marks the timer as unfinished or finalizes the
 * cell at once, then sets BuildingLoadDone. Time and cost properties forward to the model. A
 * successful fertilize flips the animator to the finished state and finalizes the cell.
 */
using UnityEngine;
using System;
using Belsavel.Core;
using Belsavel.CardLab;
using Belsavel.Items;
using Belsavel.Character;
using Belsavel.Currency;
using Belsavel.InputHandling;
using Belsavel.UI;
using Belsavel.Tutorial;
using Belsavel.Inventory;

namespace Belsavel.CellBoard
{
    [RequireComponent(typeof(Cell))]
    [RequireComponent(typeof(TappableObject))]
    public class CellBuildingBehaviour : MonoBehaviour
    {
        protected Cell _cell;
        protected ICellBuildingModel _cellBuildingModel;
        [SerializeField] protected Animator _animator;

        public Action OnSelected = () => {};

        private void Awake()
        {
            _cell = gameObject.GetRequiredComponent<Cell>();

            // The handler removes itself on its first call, so the load setup runs once for this
            // subscription.
            _cell.item.CellItemLoaded += OnCellItemLoaded;
            ulong cellId = _cell.CellId;
            _cellBuildingModel = LoadBuildingModel(cellId);

            // Add animator component
            _animator = gameObject.GetOrAddComponent<Animator>();
            // The controller name comes from the overridable AnimatorControllerName. Instantiating
            // the loaded asset gives this Animator its own clone rather than the shared resource.
            _animator.runtimeAnimatorController = Instantiate(Resources.Load<RuntimeAnimatorController>(AnimatorControllerName));

            // Initialize state machine behaviours
            CellBuildingStateMachineBehaviour[] stateMachineBehaviours = _animator.GetBehaviours<CellBuildingStateMachineBehaviour>();
            foreach (CellBuildingStateMachineBehaviour stateMachineBehaviour in stateMachineBehaviours)
            {
                // Gives each state machine behaviour a back reference so animator states can call
                // into this building.
                stateMachineBehaviour.BuildingBehaviour = this;
            }

            // Runs last, so subclass hooks see the model and the configured animator.
            HandleAwake();
        }

        private void OnDestroy()
        {
            HandleOnDestroy();
        }

        protected virtual void HandleAwake()
        {
        }

        protected virtual void HandleOnDestroy()
        {
        }

        private void OnCellItemLoaded()
        {
            _cell.item.CellItemLoaded -= OnCellItemLoaded;

            // A model with positive TimeLeft stays in the building state. Otherwise the timer has
            // already run out and the cell is finalized without setting BuildingTimerFinished.
            if (CellBuildingModel.IsBuilding)
            {
                SetupBuildingState();
            }
            else
            {
                FinalizeBuilding();
            }

            // Set after either branch, so when the building is still in progress
            // BuildingTimerFinished is already false before the load flag changes.
            _animator.SetBool("BuildingLoadDone", true);
        }

        public ICellBuildingModel CellBuildingModel
        {
            get
            {
                return _cellBuildingModel;
            }
        }

        public string BuildingItemName
        {
            get
            {
                return CellBuildingModel.BuildingItemName;
            }
        }

        public string BuildingItemImageName
        {
            get
            {
                return CellBuildingModel.BuildingItemImageName;
            }
        }

        public long MatureTime
        {
            get
            {
                return CellBuildingModel.MatureTime;
            }
        }

        public long BuildStartTime
        {
            get
            {
                return CellBuildingModel.BuildStartTime;
            }
        }

        public long TimeLeft
        {
            get
            {
                return CellBuildingModel.TimeLeft;
            }
        }

        public long Maturity
        {
            get
            {
                return CellBuildingModel.Maturity;
            }
        }

        public long TimeElapsed
        {
            get
            {
                return CellBuildingModel.TimeElapsed;
            }
        }

        public int FertilizeCost
        {
            get
            {
                return CellBuildingModel.FertilizeCost;
            }
        }

        // Return true if the building was fertilized.
        public bool FertilizeBuilding()
        {
            // The model refuses when favor points are short; nothing is spent and the animator and
            // cell are left unchanged.
            if(!CellBuildingModel.FertilizeBuilding())
            {
                return false;
            }
            // Reached only after the model has spent the cost and moved the mature time to now.
            FinishBuildingTimer();
            return true;
        }

        public int FertilizeCurrencyMissing
        {
            get
            {
                return CellBuildingModel.FertilizeCurrencyMissing;
            }
        }

        public virtual void FinishBuildingTimer()
        {
            // Flags the animator first, then refreshes and finalizes the cell.
            SetupFinishBuildingState();
            FinalizeBuilding();
        }

        protected virtual CellBuildingModel LoadBuildingModel(ulong cellId)
        {
            return new CellBuildingModel(cellId);
        }

        protected virtual string AnimatorControllerName
        {
            get
            {
                return "CellBuildingStateMachine";
            }
        }

        protected virtual void SetupBuildingState()
        {
            _animator.SetBool("BuildingTimerFinished", false);
        }

        protected virtual void SetupFinishBuildingState()
        {
            _animator.SetBool("BuildingTimerFinished", true);
        }

        /// <summary>
        /// Shared by the already-mature load path and the finished-timer path. It refreshes the
        /// cell item with false before finalizing the cell.
        /// </summary>
        protected void FinalizeBuilding()
        {
            _cell.RefreshCellItem(false);
            _cell.FinalizeBuilding();
        }

        protected void CleanupStateMachine()
        {
            // Remove any attached components
            gameObject.RemoveComponent<AnimatorStateMachineAdapter>();
            gameObject.RemoveComponent<Animator>();
        }

        public int ItemId
        {
            get
            {
                return _cell.ItemId;
            }
        }

        private void OnObjectTapEnded(TappableObject tappableObject)
        {
            // OnSelected starts as an empty delegate, so this call works with no subscribers.
            OnSelected();
        }
    }
}
