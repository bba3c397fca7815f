/*
 * Converts positions, distances, rotations and rectangles between server units and Unity client
 * units, one client unit being 120 server units horizontally. Vector conversions swap x and z and
 * scale only those two, keeping height as is; distances and rects are rounded to whole units.
 */
using UnityEngine;
using Belsavel.Core;

namespace Belsavel.CellBoard
{
    public static class CellBoardExtensions
    {
        public const float SERVER_TO_CLIENT_SCALE_RATIO = 1f / 120;

        public static Vector3 ServerToClientVector( Vector3 vector )
        {
            return ServerToClientVector( vector.x, vector.y, vector.z );
        }

        public static Vector3 ServerToClientVector( float x, float y, float z )
        {
            // Server x becomes client z and server z becomes client x, while y is added unscaled.
            // Example: (240, 5, 360) gives (3, 0, 2) plus (0, 5, 0), so (3, 5, 2).
            return new Vector3( z, 0f, x ) * SERVER_TO_CLIENT_SCALE_RATIO + Vector3.up * y;
        }

        public static int ServerToClientDistance( int serverDistance )
        {
            // Rounds to the nearest client unit, so 130 server units become 1.
            return Mathf.RoundToInt( serverDistance * SERVER_TO_CLIENT_SCALE_RATIO );            
        }

        public static int ClientToServerDistance( int clientDistance )
        {
            return Mathf.RoundToInt( clientDistance / SERVER_TO_CLIENT_SCALE_RATIO );
        }

        public static Vector3 ClientToServerVector( Vector3 vector )
        {
            return ClientToServerVector( vector.x, vector.y, vector.z );
        }

        public static Vector3 ClientToServerVector( float x, float y, float z )
        {
            // Swaps x and z back and multiplies the horizontal part by 120, so client (3, 5, 2)
            // returns server (240, 5, 360).
            return new Vector3( z, 0f, x ) / SERVER_TO_CLIENT_SCALE_RATIO + Vector3.up * y;
        }

        public static int ClientToServerRotation( Quaternion rotation )
        {
            var angle = rotation.eulerAngles.y;
            // eulerAngles.y lies in [0, 360); the modulo folds a rounded 359.6, which becomes 360,
            // back to 0.
            return Mathf.RoundToInt( angle ) % 360;
        }

        public static Quaternion ServerToClientRotation( int rotation )
        {
            return Quaternion.AngleAxis( rotation, Vector3.up );
        }

        public static Rect ServerToClientRect(float x, float z, float width, float height)
        {
            // Unlike the vectors, x stays x and z becomes the Rect's y, with no axis swap.
            return new Rect(Mathf.RoundToInt(x * SERVER_TO_CLIENT_SCALE_RATIO),
                            Mathf.RoundToInt(z * SERVER_TO_CLIENT_SCALE_RATIO),
                            Mathf.RoundToInt(width * SERVER_TO_CLIENT_SCALE_RATIO),
                            Mathf.RoundToInt(height * SERVER_TO_CLIENT_SCALE_RATIO) );
        }

        public static IntRect ServerToClientIntRect( float x, float z, float width, float height )
        {
            return new IntRect(Mathf.RoundToInt(x * SERVER_TO_CLIENT_SCALE_RATIO),
                               Mathf.RoundToInt(z * SERVER_TO_CLIENT_SCALE_RATIO),
                               Mathf.RoundToInt(width * SERVER_TO_CLIENT_SCALE_RATIO),
                               Mathf.RoundToInt(height * SERVER_TO_CLIENT_SCALE_RATIO));
        }

        public static int RotationDegreesForDirection( Direction direction )
        {
            switch ( direction )
            {
                case Direction.Down:
                    return 0;
                case Direction.Left:
                    return 90;
                case Direction.Up:
                    return 180;
                case Direction.Right:
                    return 270;
                // Unlisted directions fall back to 0, the same as Down.
                default:
                    return 0;
            }
        }
    }
}
