/*
 * Rocks each visible TextMeshPro character back and forth around the middle of its top edge. Start
 * gives each of the maxCharacters slots a random swing amplitude from AngleRange and a random
 * speed from SpeedRange. Each FixedUpdate regenerates the mesh and, for every visible character,
 * moves the quad so its pivot sits at the origin. It then rotates the quad about Z, moves it back,
 * and pushes all the vertices to the canvas renderer.
 */
using System;
using UnityEngine;

namespace Belsavel.UI
{
    using TMPro;

    public class TextSwingTMP : MonoBehaviour
    {
        /// <summary>
        /// x and y are the lower and upper bounds handed to Random.Range, in degrees of swing.
        /// </summary>
        public Vector2 AngleRange = new Vector2(2f, 3f);
        /// <summary>
        /// Bounds for each character's PingPong rate multiplier.
        /// </summary>
        public Vector2 SpeedRange = new Vector2(1f, 3f);

        TextMeshProUGUI m_TextMeshPro;
        VertexAnim[] vertexAnim;

        void Awake()
        {
            m_TextMeshPro = GetComponent<TextMeshProUGUI>();
            m_TextMeshPro.ForceMeshUpdate();
        }

        // The maximum number of characters that a text block to be animated can contain
        const int maxCharacters = 1024;

        void Start()
        {
            vertexAnim = new VertexAnim[maxCharacters];

            for (int i = 0; i < maxCharacters; i++)
            {
                vertexAnim[i].angleRange = UnityEngine.Random.Range(AngleRange.x, AngleRange.y);
                vertexAnim[i].speed = UnityEngine.Random.Range(SpeedRange.x, SpeedRange.y);
            }
        }

        void FixedUpdate()
        {
            // Regenerating the mesh each tick discards the previous rotation; without it,
            // rotations would compound on already rotated vertices.
            m_TextMeshPro.ForceMeshUpdate();

            int charCount = m_TextMeshPro.textInfo.characterCount;

            UIVertex[] data = m_TextMeshPro.mesh;

            Matrix4x4 matrix;

            for (int i = 0; i < charCount; i++)
            {
                // v is a copy of the struct, so a new angle reaches vertexAnim only through the
                // write-back at the end of the loop.
                VertexAnim v = vertexAnim[i];

                TMP_CharacterInfo charInfo = m_TextMeshPro.textInfo.characterInfo[i];
                if (!charInfo.isVisible)
                    continue;

                int index = charInfo.vertexIndex;

                // The pivot x is midway between the quad's second and third vertices, and its y is
                // the character's top edge.
                Vector2 midPoint = new Vector2((data[index + 1].position.x + data[index + 2].position.x) / 2, charInfo.topRight.y);
                Vector3 offset = midPoint;

                data[index].position -= offset;
                data[index + 1].position -= offset;
                data[index + 2].position -= offset;
                data[index + 3].position -= offset;

                // PingPong goes 0 to 1 and back every 2/speed seconds, and SmoothStep eases that
                // into the range -angleRange to +angleRange. With speed 2 and range 3, the angle
                // is 0 at t = 0.25 and 3 degrees at t = 0.5.
                v.angle = Mathf.SmoothStep(-v.angleRange, v.angleRange, Mathf.PingPong(Time.time * v.speed, 1f));

                matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.Euler(0, 0, vertexAnim[i].angle), Vector3.one);
                data[index].position = matrix.MultiplyPoint3x4(data[index].position);
                data[index + 1].position = matrix.MultiplyPoint3x4(data[index + 1].position);
                data[index + 2].position = matrix.MultiplyPoint3x4(data[index + 2].position);
                data[index + 3].position = matrix.MultiplyPoint3x4(data[index + 3].position);

                data[index].position += offset;
                data[index + 1].position += offset;
                data[index + 2].position += offset;
                data[index + 3].position += offset;

                vertexAnim[i] = v;
            }

            m_TextMeshPro.canvasRenderer.SetVertices(data, data.Length);
        }

        // Structure representing the vertex animation info for each character.
        struct VertexAnim
        {
            /// <summary>
            /// Swing amplitude in degrees.
            /// </summary>
            public float angleRange;
            /// <summary>
            /// Current swing angle, kept between ticks.
            /// </summary>
            public float angle;
            public float speed;
        }
    }
}
