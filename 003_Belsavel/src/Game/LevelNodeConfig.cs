/*
 * Configuration for a level node view, holding its LevelNodeController.
 */
using Belsavel.CellBoard;
using Belsavel.Game.AssetConfig;
using Belsavel.Game.Prefabs;
using UnityEngine;

namespace Belsavel.Game
{
    public struct LevelNodeConfig
    {
        public LevelNodeController controller;
    }
}
