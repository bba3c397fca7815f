/*
 * Holds three optional groups of tile properties: slot properties, one primary property and
 * secondary properties. Each list stays null until its first add creates it, so readers must
 * handle null as well as empty lists.
 */
using System.Collections.Generic;


namespace Belsavel.Game
{   
    public class AffectedProperties
    {
        public List<TileSlotProperty> slotProperties = null;
        public ITilePrimaryProperty tilePrimaryProperty = null;
        public List<ITileSecondaryProperty> tileSecondaryProperties = null;

        /// <summary>
        /// True only when no group holds anything; a null list and an empty list both count as
        /// empty.
        /// </summary>
        public bool Empty()
        {
            return (slotProperties == null || slotProperties.Count == 0) &&
                tilePrimaryProperty == null &&
                (tileSecondaryProperties == null || tileSecondaryProperties.Count == 0);
        }

        public void AddSlotProperty(TileSlotProperty property)
        {
            if (this.slotProperties == null)
            {
                this.slotProperties = new List<TileSlotProperty>();
            }
            this.slotProperties.Add(property);
        }

        public void AddTileSecondaryProperty(ITileSecondaryProperty secondaryProperty)
        {
            if (tileSecondaryProperties == null)
            {
                tileSecondaryProperties = new List<ITileSecondaryProperty>();
            }
            tileSecondaryProperties.Add(secondaryProperty);
        }
    }
}
