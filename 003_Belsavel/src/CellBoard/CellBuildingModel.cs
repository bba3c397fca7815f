/*
 * Computes a building's timing and fertilize cost from two shared records. The first is the cell's
 * entry on the shared board; the second is the item data found through that cell's item id. The
 * cell's startTime is read as the moment of maturity and the item's buildMaturity as the build
 * duration. Start, elapsed and remaining times all follow from those two values and the current
 * time. Fertilizing checks that favor points are affordable, spends them, queues a change event
 * and sets the mature time to now, which makes IsBuilding false.
 */
using Belsavel.CardLab;
using Belsavel.Core;
using Belsavel.Currency;
using Belsavel.Items;

namespace Belsavel.CellBoard {
    public class CellBuildingModel : ICellBuildingModel
    {
        protected ICellMessage _cellMessage;
        protected ICellBoardItemMessage _itemMessage;

        public CellBuildingModel(ulong cellId)
        {
            _cellMessage = Singleton<SharedBoard>.Instance.GetCellById(cellId);
            _itemMessage = Singleton<CellBoardItemList>.Instance.LoadById(_cellMessage.BaseCell.itemId);
        }

        public ICellMessage CellMessage
        {
            get
            {
                return _cellMessage;
            }
        }

        public ICellBoardItemMessage ItemMessage
        {
            get
            {
                return _itemMessage;
            }
        }

        public string BuildingItemName
        {
            get
            {
                return ItemMessage.BaseItem.name;
            }
        }

        public string BuildingItemImageName
        {
            get
            {
                return ItemMessage.CellBoardItem.thumbnail;
            }
        }

        public long MatureTime
        {
            get
            {
                // MatureTime is the cell's startTime field itself, not the moment building began.
                return CellMessage.BaseCell.startTime;
            }
        }

        public long BuildStartTime
        {
            get
            {
                // Example: MatureTime 1000 and Maturity 300 give a BuildStartTime of 700.
                return MatureTime - Maturity;
            }
        }

        public long TimeLeft
        {
            get
            {
                // Turns negative once maturity has passed. With MatureTime 1000 and Now 1100 it is
                // -100, so IsBuilding is false.
                return (MatureTime - TimeUtils.Now);
            }
        }

        public long Maturity
        {
            get
            {
                return ItemMessage.CellBoardItem.buildMaturity;
            }
        }

        public long TimeElapsed
        {
            get
            {
                // With BuildStartTime 700 and Now 850 this is 150, and it keeps growing past
                // Maturity after completion.
                return (TimeUtils.Now - BuildStartTime);
            }
        }

        public virtual int FertilizeCost
        {
            get
            {
                // Calculate the cost to fertilize.
                int fertilizeCost = ItemMessage.CellBoardItem.buildFertilizeCost;

                // If the cost to fertilize is greater than 0, then prorate the price.
                if(fertilizeCost > 0)
                {
                    // Scales the base cost by the remaining time through the currency converter,
                    // with Maturity and TimeLeft narrowed to int. A base cost of zero or less
                    // skips proration and is returned as is.
                    fertilizeCost = CurrencyConverterFactory.GetFactory().ProratedFertilizeCost((int)Maturity, fertilizeCost, (int)TimeLeft, 1);
                }
                return fertilizeCost;
            }
        }

        // Return true if the building was fertilized.
        public virtual bool FertilizeBuilding()
        {
            // Affordability is the only precondition checked here; a building that is already
            // mature is not rejected.
            if (!CanFertilizeBuilding())
            {
                return false;
            }

            // Take the favor points.
            Singleton<CurrencyManager>.Instance.SpendCurrency(FertilizeCost, CurrencyManager.CurrencyType.FAVORPOINTS);

            // Sent before startTime moves, so the FertilizeCost recomputed inside the event still
            // reflects the remaining time at purchase rather than zero remaining time.
            SendFertilizeChangeEvent();

            // Update the building time left to now (finished).
            CellMessage.BaseCell.startTime = TimeUtils.Now;
            return true;
        }

        public bool IsBuilding
        {
            get
            {
                // Zero counts as finished: at exactly the mature moment the building is no longer
                // building.
                return (TimeLeft > 0);
            }
        }

        public int FertilizeCurrencyMissing
        {
            get
            {
                return Singleton<CurrencyManager>.Instance.CurrencyMissing(FertilizeCost, CurrencyManager.CurrencyType.FAVORPOINTS);
            }
        }

        protected virtual bool CanFertilizeBuilding()
        {
            if(!(Singleton<CurrencyManager>.Instance.CheckIfUserCanAfford(FertilizeCost, CurrencyManager.CurrencyType.FAVORPOINTS)))
            {
                return false;
            }

            return true;
        }

        protected void SendFertilizeChangeEvent()
        {
            // The event carries the cell id and the cost recomputed from the current time left.
            Belsavel.Core.ChangeEvents.FertilizeBuildingChangeEventMessage e = new Belsavel.Core.ChangeEvents.FertilizeBuildingChangeEventMessage(CellMessage.BaseCell.cellId, this.FertilizeCost);
            Singleton<Belsavel.Core.ChangeEvents.ChangeEventController>.Instance.AddChangeEvent(e);
        }
    }
}
