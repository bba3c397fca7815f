/*
 * Creates the scene object for a tile-slot property from its type and message. Each supported type
 * gets a new named GameObject, its TileSlotProperty component and a prefab loaded onto it by name.
 * For honey, trapped and wall, a callback given to the loader applies the material for the current
 * count. The component is then set up from the message and returned; any other type returns null.
 */
using Belsavel.Core;
using Belsavel.Core.Protobuf;
using UnityEngine;
using Belsavel.Audio;
using Belsavel.Puzzle;

namespace Belsavel.Game
{ /// <summary>
  /// Factory that manufactures TileSlotProperties concrete classes like TileSlotPropertyTrapped,
  /// TileSlotPropertyWall and such..
  /// </summary>
    public class TileSlotPropertyFactory
    {
        /// <summary>
        /// Both wall types build the same wall component, and its direction is later read from the
        /// message, not from type.
        /// </summary>
        public static TileSlotProperty TileSlotPropertyForProtobufMessage( TileSlotPropertyType type, ProtobufMessage msg )
        {
            GameObject t = null;
            TileSlotProperty tileSlotProperty = null;

            switch ( type )
            {
            // Drop targets and chains load their prefab with no callback, so no material is
            // applied to them here.
            case TileSlotPropertyType.DropTarget:
                t = new GameObject("Drop Target");
                t.AddComponent< TileSlotPropertyDropTarget >();

                PrefabLoader.InstantiateOnObject( t, "drop_target" );
                break;
            case TileSlotPropertyType.Honey:
                t = new GameObject("Honey");
                t.AddComponent< TileSlotPropertyHoney >();

                // The callback finds the component on t again and sets its material by count;
                // UpdateMaterialForCount reads the message that SetupWithMessage assigns below.
                PrefabLoader.InstantiateOnObject( t, "honey", ( loadedObject ) =>
                {
                    TileSlotPropertyHoney honey = t.GetComponent<TileSlotPropertyHoney>();
                    honey.UpdateMaterialForCount();
                } );
                break;
            case TileSlotPropertyType.Trapped:
                t = new GameObject("Trapped");
                t.AddComponent< TileSlotPropertyTrapped >();

                PrefabLoader.InstantiateOnObject( t, "trapped", ( loadedObject ) =>
                {
                    TileSlotPropertyTrapped trapped = t.GetComponent<TileSlotPropertyTrapped>();
                    trapped.UpdateMaterialForCount();
                } );
                break;
            case TileSlotPropertyType.WallRight:
            case TileSlotPropertyType.WallTop:
                t = new GameObject("Wall");
                t.AddComponent< TileSlotPropertyWall >();

                PrefabLoader.InstantiateOnObject( t, "wall", ( loadedObject ) =>
                {
                    TileSlotPropertyWall wall = t.GetComponent<TileSlotPropertyWall>();
                    wall.UpdateMaterialForCount();
                } );
                break;
            case TileSlotPropertyType.Chain:
                t = new GameObject("Chain");
                t.AddComponent< TileSlotPropertyChain >();

                PrefabLoader.InstantiateOnObject( t, "chain" );
                break;
            default:
                // Returning here, before any GameObject is created, leaves nothing in the scene
                // for an unknown type.
                return null;
            }
                
            // The component is found through its TileSlotProperty base type; if none is found,
            // setup is skipped and null is returned.
            tileSlotProperty = t.GetComponent<TileSlotProperty>();
            if( tileSlotProperty != null ) {
                tileSlotProperty.SetupWithMessage( msg );
            }
                
            return tileSlotProperty;
        }
    }
}
