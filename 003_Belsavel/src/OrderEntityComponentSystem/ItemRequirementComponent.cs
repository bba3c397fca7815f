/*
 * Turns each requirement message in the component's data source into an ItemRequirement wrapper
 * when the data source is set, and exposes the list.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.EntityComponentSystem;

namespace Belsavel.OrderEntityComponentSystem
{
    public class ItemRequirementComponent : S8Component<ItemRequirementComponentMessage>
    {
        private List<ItemRequirement> _requirements = new List<ItemRequirement>();
        public List<ItemRequirement> Requirements
        {
            get { return _requirements; }
        }
        
        protected override void SetDataSource(ItemRequirementComponentMessage itemRequirementComponentMessage)
        {
            base.SetDataSource(itemRequirementComponentMessage);

            // The list is not cleared first, so each call appends to whatever earlier calls added.
            for (int i = 0; i < DataSource.requirements.Count; i++)
            {
                _requirements.Add(new ItemRequirement(DataSource.requirements[i]));
            }
        }
    }
}
