/*
 * Builds a tile-slot property from a protobuf message for the editor. A butterfly gets a game
 * object and a request for the "butterfly" prefab on it, and every other type is delegated to the
 * game's TileSlotPropertyFactory.
 */
using Belsavel.Core.Protobuf;
using Belsavel.Core;
using Belsavel.Game;

namespace Belsavel.GameEditor
{
	public class EditorTileSlotPropertyFactory
	{

		public static TileSlotProperty TileSlotPropertyForProtobufMessage(TileSlotPropertyType type, ProtobufMessage msg)
		{
			TileSlotProperty instance = null;
			
			switch (type)
			{
			case TileSlotPropertyType.TypeButterfly:
			{
				var butterfly = new TileSlotPropertyButterfly();
				butterfly.SetupWithMessage(msg);
				butterfly.CreateGameObject();
				
				// Passes no callback, no pool prefix and the default pool key. A pooled hit is
				// therefore handed to a no-op, and a failure runs no callback.
				Belsavel.Core.AppPrefabLoader.InstantiateOnObject(butterfly.gameObject, "butterfly", null, string.Empty, string.Empty, null);

				instance = butterfly;
				break;
			}
			default:
			
				instance = Belsavel.Game.TileSlotPropertyFactory.TileSlotPropertyForProtobufMessage(type, msg);
			
				break;
			}
			
			return instance;
		}
	}
}
