/*
 * Looks up which position-finder type handles a cell's item. It maps the item's category through
 * the shared constants dictionary, using key 0 when the category has no entry, then turns the
 * stored name into a Type under the shared namespace prefix or, failing that, the app prefix.
 */
using System;
using System.Collections.Generic;

namespace Belsavel.CellBoard
{
    public class BoardPositionFinderMap
    {
        private const string kSharedFinderPrefix = "Belsavel.CellBoard.PositionFinders.";
        private const string kAppFinderPrefix = "Belsavel.Game.CellBoard.PositionFinders.";
        
        public static Type GetFinderTypeForCell(Cell cell)
        {
            if (cell.item == null)
                return null;

            int category = cell.item.Category;
            Dictionary<int, String> positionFinderMap = Singleton<Core.AppConstants.SharedConstants>.Instance.BoardPositionFinderMap;

            // For example, category 7 with no entry falls back to key 0; if 0 is also missing,
            // null is returned.
            if (!positionFinderMap.ContainsKey(category))
            {
                category = 0;       // default
            }

            if (!positionFinderMap.ContainsKey(category))
            {
                return null;        // none provided
            }

            string typeName = positionFinderMap[category];
            Type type = Type.GetType(kSharedFinderPrefix + typeName);
            // If neither prefix yields a type, null is returned.
            if (type == null)
            {
                type = Type.GetType(kAppFinderPrefix + typeName);
            }
            return type;
        }
    }
}
