/*
 * Renders one corner of the board border as a quad whose UVs pick a cell of a 4-by-4 texture
 * atlas. The direction value is the 0 to 15 corner mask built by AppBorderController, and uvMap
 * turns it into an atlas rectangle. The material is applied separately through MaterialLoader.
 */
namespace Belsavel.Game
{
    using System;
    using System.Collections.Generic;
    using UnityEngine;
    using Belsavel.Core;

    public class BorderTile : MonoBehaviour
    {
        [Flags]
        public enum BorderCorner : int
        {
            None = 0,
            TopLeft = 1,
            TopRight = 2,
            BottomRight = 4,
            BottomLeft = 8
        }

        /// <summary>
        /// Values 0 to 15 cover every combination of the four BorderCorner bits. Null is the
        /// starting state, so the first direction passed to UpdateUVsForDirection is always
        /// applied.
        /// </summary>
        public enum BorderDirection : int
        {
            Null = -1,
            None = 0,
            UpRight = 1,
            RightDown = 2,
            Right = 3,
            DownLeft = 4,
            DownRightUpLeft = 5,
            Down = 6,
            DownRight = 7,
            LeftUp = 8,
            Up = 9,
            RightUpLeftDown = 10,
            RightUp = 11,
            Left = 12,
            UpLeft = 13,
            LeftDown = 14,
            Fill = 15
        }

        /// <summary>
        /// Each entry is a quarter-by-quarter cell of the atlas, and None and Fill share the same
        /// cell.
        /// </summary>
        public static Dictionary<int, Rect> uvMap = new Dictionary<int, Rect>()
        {
            {(int)BorderDirection.None, new Rect(0.25f, 0.5f, 0.25f, 0.25f)},
            {(int)BorderDirection.UpRight, new Rect(0.0f, 0.75f, 0.25f, 0.25f)},
            {(int)BorderDirection.RightDown, new Rect(0.5f, 0.75f, 0.25f, 0.25f)},
            {(int)BorderDirection.Right, new Rect(0.25f, 0.75f, 0.25f, 0.25f)},
            {(int)BorderDirection.DownLeft, new Rect(0.5f, 0.25f, 0.25f, 0.25f)},
            {(int)BorderDirection.DownRightUpLeft, new Rect(0.75f, 0.5f, 0.25f, 0.25f)},
            {(int)BorderDirection.Down, new Rect(0.5f, 0.5f, 0.25f, 0.25f)},
            {(int)BorderDirection.DownRight, new Rect(0.5f, 0.0f, 0.25f, 0.25f)},
            {(int)BorderDirection.LeftUp, new Rect(0.0f, 0.25f, 0.25f, 0.25f)},
            {(int)BorderDirection.Up, new Rect(0.0f, 0.5f, 0.25f, 0.25f)},
            {(int)BorderDirection.RightUpLeftDown, new Rect(0.75f, 0.75f, 0.25f, 0.25f)},
            {(int)BorderDirection.RightUp, new Rect(0.75f, 0.0f, 0.25f, 0.25f)},
            {(int)BorderDirection.Left, new Rect(0.25f, 0.25f, 0.25f, 0.25f)},
            {(int)BorderDirection.UpLeft, new Rect(0.25f, 0.0f, 0.25f, 0.25f)},
            {(int)BorderDirection.LeftDown, new Rect(0.0f, 0.0f, 0.25f, 0.25f)},
            {(int)BorderDirection.Fill, new Rect(0.25f, 0.5f, 0.25f, 0.25f)}
        };

        private int _X;
        private int _Y;

        private Mesh _mesh;
        private MeshRenderer _renderer;
        private BorderDirection _direction = BorderDirection.Null;

        public int X
        {
            get { return _X; }
            set { _X = value; }
        }

        public int Y
        {
            get { return _Y; }
            set { _Y = value; }
        }

        /// <summary>
        /// Built once per tile by copying the mesh of a temporary primitive quad, which is then
        /// destroyed. UpdateUVsForDirection clones this copy instead of editing it.
        /// </summary>
        private Mesh QuadMesh
        {
            get
            {
                if(_mesh == null)
                {
                    GameObject copyQuad = GameObject.CreatePrimitive(PrimitiveType.Quad);
                    _mesh = Instantiate(copyQuad.GetComponentInChildren<MeshFilter>().mesh);
                    Destroy(copyQuad);
                }

                return _mesh;
            }
        }

        private MeshRenderer Renderer
        {
            get
            {
                if(_renderer == null && gameObject != null)
                {
                    _renderer = gameObject.GetComponentInChildren<MeshRenderer>();
                }

                return _renderer;
            }
        }

        public void UpdateUVsForDirection(BorderDirection direction)
        {
            // The direction is stored before the uvMap check. A value with no entry, such as Null,
            // is therefore remembered, and later calls with that value return early.
            if(_direction != direction)
            {
                _direction = direction;
            }
            else
            {
                return;
            }

            if(uvMap.ContainsKey((int)direction) == false)
            {
                return;
            }

            Rect uvSet = uvMap[(int)direction];

            // A new mesh is made on every change. For Right, (0.25, 0.75, 0.25, 0.25), the four
            // UVs are (0.25, 0.75), (0.5, 1.0), (0.5, 0.75) and (0.25, 1.0), and their order must
            // match the quad's vertex order.
            Mesh newQuadMesh = Instantiate(QuadMesh);
            newQuadMesh.uv = new Vector2[] { 
                new Vector2(uvSet.x, uvSet.y), 
                new Vector2(uvSet.x + uvSet.width, uvSet.y + uvSet.height),
                new Vector2(uvSet.x + uvSet.width, uvSet.y),
                new Vector2(uvSet.x, uvSet.y + uvSet.height) };

            gameObject.GetComponentInChildren<MeshFilter>().mesh = newQuadMesh;
        }

        public void UpdateMaterial(string materialName)
        {
            // A tile with no MeshRenderer in its hierarchy keeps whatever material it had.
            if(Renderer == null)
            {
                return;
            }

            MaterialLoader.LoadMaterialOnObjectWithRenderer(gameObject, materialName, Renderer);
        }
    }
}
