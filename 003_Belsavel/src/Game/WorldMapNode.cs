/*
 * Tags a world map node with its level and world ids and links its controller, released on
 * destroy.
 */
using UnityEngine;
using Belsavel.Core;

namespace Belsavel.Game
{
  public class WorldMapNode : MonoBehaviour 
  {
    [ReadOnlyAttribute] public int levelId;
    [ReadOnlyAttribute] public int worldId;
    public LevelNodeController nodeController;

    void OnDestroy()
    {
      this.nodeController = null;
    }
  }
}
