/*
 * Draws the outline around a level's playable slots as a grid of corner tiles, one larger than the
 * board in each direction. SetupForLevel takes the world offset and size from the board and builds
 * a 4-bit mask for each grid corner from the Normal and Gopher slots that touch it. It then
 * positions each tile, sets its material and passes the mask on as the tile's direction. The
 * BorderTiles property creates tiles lazily, from the object pool or the prefab, and OnDisable
 * either destroys them or hands them back to the pool.
 */
namespace Belsavel.Game
{
    using Belsavel.Levels;
    using Belsavel.Puzzle;
    using UnityEngine;

    public class AppBorderController : MonoBehaviour
    {
        private Vector3 _worldOffset;
        private Transform _borderTileParent;
        private static Transform _borderTilePrefab;
        [SerializeField]
        private int _width;
        [SerializeField]
        private int _height;
        private int _maxHeight;

        private BorderTile[,] _borderTiles;

        /// <summary>
        /// Resolved lazily by a scene lookup of the object named "Border". Clear reads the field
        /// directly, so it never triggers that lookup.
        /// </summary>
        private Transform BorderTileParent
        {
            get
            {
                if (_borderTileParent == null)
                {
                    _borderTileParent = GameObject.Find("Border").transform;
                }

                return _borderTileParent;
            }
        }

        private static Transform BorderTilePrefab
        {
            get
            {
                if (_borderTilePrefab == null)
                {
                    _borderTilePrefab = Resources.Load<Transform>(_PREFAB_NAME);
                }

                return _borderTilePrefab;
            }
        }

        public int Width
        {
            get { return _width; }
            set { _width = value; }
        }

        public int Height
        {
            get { return _height; }
            set { _height = value; }
        }

        /// <summary>
        /// Indexed [row, column]. It is rebuilt with new tiles whenever it is null or its size is
        /// no longer (Height + 1) by (Width + 1), so changing Width or Height resizes it on the
        /// next access.
        /// </summary>
        private BorderTile[,] BorderTiles
        {
            get
            {
                if(_borderTiles == null || _borderTiles.GetLength(0) != Height + 1 || 
                    _borderTiles.GetLength(1) != Width + 1)
                {
                    _borderTiles = new BorderTile[Height + 1, Width + 1];

                    for(int i = 0; i <= Height; i++)
                    {
                        for(int j = 0; j <= Width; j++)
                        {
                            _borderTiles[i, j] = MakeBorderTile(j, i);
                        }
                    }
                }

                return _borderTiles;
            }
        }

        public void SetupForLevel(ILevelDataMessage levelData, IPuzzleBoard board)
        {
            // Throws InvalidCastException for level data of any other type.
            AppLevelDataMessage appLevelData = (AppLevelDataMessage)levelData;

            // Both axes are centred on MaxBoardHeight, with y one unit lower. For MaxBoardHeight 9
            // and a zero board offset this gives (-4.5, -5.5).
            _worldOffset = new Vector3(-board.MaxBoardHeight / 2.0f + AppBoardController.board_offset.x, -board.MaxBoardHeight / 2.0f - 1.0f + AppBoardController.board_offset.y, 0.0f);
            Width = board.Width;
            Height = board.Height;
            _maxHeight = board.MaxBoardHeight;

            // Each slot adds a bit to the four grid corners around it, using the BorderCorner
            // value for which corner of the slot that point is. A lone slot at (2, 3) leaves 1, 2,
            // 4 and 8 at [3,2], [3,3], [4,3] and [4,2], and a corner shared by four slots sums to
            // 15, Fill. A slot coordinate outside the board throws IndexOutOfRangeException.
            int[,] tilePositions = new int[Height + 1, Width + 1];
            foreach (AppTileSlotMessage tileSlotMessage in appLevelData.appLevel.slots)
            {
                int x = tileSlotMessage.tileSlot.x;
                int y = tileSlotMessage.tileSlot.y;
                TileSlot.Type tileType = (TileSlot.Type)tileSlotMessage.type;
                if(tileType == TileSlot.Type.Normal || tileType == TileSlot.Type.Gopher)
                {
                    tilePositions[y, x] += 1;
                    tilePositions[y, x + 1] += 2;
                    tilePositions[y + 1, x + 1] += 4;
                    tilePositions[y + 1, x] += 8;
                }
            }

            string materialName = "border_tile_material_0";

            int xMax = tilePositions.GetUpperBound(1);
            int yMax = tilePositions.GetUpperBound(0);
            // The outer loop walks columns and the inner loop walks rows, so SetupBorderTile gets
            // the row first. Every sum from 0 to 15 is a defined BorderDirection.
            for(int i = 0; i <= xMax; i++)
            {
                for(int j = 0; j <= yMax; j++)
                {
                    SetupBorderTile(j, i, materialName, (BorderTile.BorderDirection)tilePositions[j, i]);
                }
            }
        }

        private const string _PREFAB_NAME = "Prefabs/TileBorder";

        private BorderTile MakeBorderTile(int x, int y)
        {
            // A pooled object is reused when one is available. Otherwise a new prefab instance is
            // parented under the border root without keeping its world position.
            GameObject borderTileObject = Belsavel.Core.ObjectPool.Instance.InstantiateOnObject(BorderTileParent.gameObject, _PREFAB_NAME);

            Transform borderTile = null;
            if(borderTileObject == null)
            {
                borderTile = (Transform)Instantiate(BorderTilePrefab, Vector3.zero, Quaternion.identity);
                borderTile.SetParent(BorderTileParent, false);
            }
            else
            {
                borderTile = borderTileObject.transform;
            }

            BorderTile borderTileScript = borderTile.gameObject.GetComponent<BorderTile>();
            borderTileScript.X = x;
            borderTileScript.Y = y;

            borderTile.gameObject.name = "BorderTile (" + x + "," + y + ")";

            return borderTileScript;
        }

        private void SetupBorderTile(int x, int y, string materialName, BorderTile.BorderDirection direction)
        {
            // Here x is the row and y the column, matching the array's [row, column] order, while
            // the world position takes column then row.
            BorderTiles[x, y].transform.position = WorldPositionFromGamePosition(y, x);
            BorderTiles[x, y].UpdateMaterial(materialName);
            BorderTiles[x, y].UpdateUVsForDirection(direction);
        }

        public Vector3 WorldPositionFromGamePosition(int x, int y)
        {
            // Rows increase downward. With MaxBoardHeight 9 and offset (-4.5, -5.5), game position
            // (0, 0) lands at (-4.5, 3.5).
            return new Vector3(x + _worldOffset.x, _maxHeight - y + _worldOffset.y, 0);
        }

        private void DestroyBorderTile(int x, int y)
        {
            // Destroys only the BorderTile component. The tiles' GameObjects are removed by the
            // child sweep at the end of Clear.
            Destroy(BorderTiles[x, y]);
        }

        public void Clear()
        {
            if(_borderTiles != null)
            {
                for(int i = 0; i <= _borderTiles.GetUpperBound(1); i++)
                {
                    for(int j = 0; j <= _borderTiles.GetUpperBound(0); j++)
                    {
                        DestroyBorderTile(j, i);
                    }
                }

                _borderTiles = null;
            }

            if(_borderTileParent != null)
            {
                foreach(Transform child in _borderTileParent)
                {
                    Destroy(child.gameObject);
                }
            }
        }

        private void AddBorderTilesToPool()
        {
            if(_borderTiles != null)
            {
                for(int i = 0; i < BorderTiles.GetLength(0); i++)
                {
                    for(int j = 0; j < BorderTiles.GetLength(1); j++)
                    {
                        // A tile the pool refuses is destroyed. Nulling the array afterwards makes
                        // the next BorderTiles access take tiles back from the pool.
                        if(Belsavel.Core.ObjectPool.Instance.AddObject(BorderTiles[i, j].gameObject, _PREFAB_NAME, 81) == false)
                        {
                            Destroy(BorderTiles[i, j].gameObject);
                        }
                    }
                }

                _borderTiles = null;
            }
        }

        private void OnDisable()
        {
            if (ApplicationController.ShouldSaveMemory() == true)
            {
                Clear();
            }
            else
            {
                AddBorderTilesToPool();
            }
        }
    }
}
