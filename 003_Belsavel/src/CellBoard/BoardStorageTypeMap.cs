/*
 * Looks up an integer storage type for a board item in the string-to-int dictionary `Data.data`,
 * keyed by the item's category and subcategory.
 */
using System;
using System.Xml.Serialization;
using S8Debug = Belsavel.Core.S8Debug;
using Belsavel.Core;
using Belsavel.Core.Protobuf;
using Belsavel.Items;

namespace Belsavel.CellBoard
{
    public class BoardStorageTypeMap : GameContextModel<StringToIntDictionaryMessage, BoardStorageTypeMap>
    { 
        public BoardStorageTypeMap()
        {
        }

        public int StorageTypeForItem( ICellBoardItemMessage item ) 
        {
            // For example, category 3 with subCategory 7 tries key "3-7" first; if that key is
            // absent, "3-0" is tried, and with neither present the result is 0.
            string index = String.Format( "{0}-{1}", item.CellBoardItem.category, item.CellBoardItem.subCategory );
            if ( Data.data.ContainsKey( index ) )
            {
                return Data.data[ index ];
            }
        
            index = String.Format( "{0}-0", item.CellBoardItem.category );
            if ( Data.data.ContainsKey( index ) )
            {
                return Data.data[ index ];
            }
        
            return 0;
        }

    }
}
