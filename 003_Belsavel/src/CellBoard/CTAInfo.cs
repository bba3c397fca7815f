/*
 * Looks up the prefab name stored in the model's data for a CTA state.
 */
using Belsavel.Core;

namespace Belsavel.CellBoard
{
    public class CTAInfo : GameContextModel<CTAInfoMessage,CTAInfo>
    {
        public string PrefabNameForState(string stateName)
        {
            string prefabName = null;
            // An unknown state name leaves prefabName null.
            Data.data.TryGetValue(stateName,out prefabName);            
            return prefabName;
        }
    }
}
