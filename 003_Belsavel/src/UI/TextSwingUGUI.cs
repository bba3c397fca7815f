/*
 * Makes each character of a uGUI Text swing back and forth around the middle of its bottom edge by
 * rewriting the glyph quads. Start rolls a random amplitude and speed for each character slot.
 * FixedUpdate marks the vertices dirty so the graphic rebuilds, and ModifyVertices rotates each
 * four-vertex quad by an eased angle taken from Time.time.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

namespace Belsavel.UI
{
    public class TextSwingUGUI : BaseVertexEffect {

        /// <summary>
        /// Swing state for one character; angleRange and angle are in degrees.
        /// </summary>
        private struct VertexAnim
        {
            public float angleRange;
            public float angle;
            public float speed;
        }
        public Vector2 AngleRange = new Vector2(2, 3);
        public Vector2 SpeedRange = new Vector2(1, 3);
        Text cacheText;
        VertexAnim[] vertexAnim;

        protected override void Awake()
        {
            cacheText = GetComponent<Text>();
        }

        protected override void Start() {
            // Holds a fixed 1024 slots indexed by character position, each drawn from AngleRange
            // and SpeedRange.
            vertexAnim = new VertexAnim[1024];
            for (int i = 0; i < 1024; i++) {
                vertexAnim[i].angleRange = Random.Range(AngleRange.x, AngleRange.y);
                vertexAnim[i].speed = Random.Range(SpeedRange.x, SpeedRange.y);
            }
        }

        void FixedUpdate() {
            cacheText.SetVerticesDirty();
        }

        public override void ModifyVertices(List<UIVertex> desiredVerts) {
            // vertexAnim is null until Start has run, so rebuilds before that leave the text
            // unchanged.
            if( !IsActive() || vertexAnim == null || vertexAnim.Length == 0) {
                return;
            }

            int count = cacheText.cachedTextGenerator.characterCount;

            int currentVert = 0;
            Matrix4x4 matrix;
            UIVertex v1, v2, v3, v4;
            VertexAnim vertAnim;
            Vector2 center;
            Vector3 offset;
            for (int i = 0; i < count; i++) {
                vertAnim = vertexAnim[i];

                v1 = desiredVerts[currentVert + 0];
                v2 = desiredVerts[currentVert + 1];
                v3 = desiredVerts[currentVert + 2];
                v4 = desiredVerts[currentVert + 3];
                // The pivot sits halfway between v1 and v2 in x, at v1's height. The quad is moved
                // so this point is at the origin, rotated, then moved back.
                center = new Vector2((v1.position.x + v2.position.x) * 0.5f, v1.position.y);
                offset = center;
                v1.position += -offset;
                v2.position += -offset;
                v3.position += -offset;
                v4.position += -offset;

                // PingPong runs from 0 to 1 and back every 2/speed seconds, and SmoothStep eases
                // it onto ±angleRange. With angleRange 2, a phase of 0.5 gives 0 degrees and a
                // phase of 1 gives 2.
                vertAnim.angle = Mathf.SmoothStep(-vertAnim.angleRange, vertAnim.angleRange, Mathf.PingPong(Time.time * vertAnim.speed, 1f));
                matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.Euler(0, 0, vertexAnim[i].angle), Vector3.one);

                v1.position = matrix.MultiplyPoint3x4(v1.position);
                v2.position = matrix.MultiplyPoint3x4(v2.position);
                v3.position = matrix.MultiplyPoint3x4(v3.position);
                v4.position = matrix.MultiplyPoint3x4(v4.position);

                v1.position += offset;
                v2.position += offset;
                v3.position += offset;
                v4.position += offset;


                // VertexAnim is a struct, so the changed copy must be stored back into the array.
                vertexAnim[i] = vertAnim;

                desiredVerts[currentVert + 0] = v1;
                desiredVerts[currentVert + 1] = v2;
                desiredVerts[currentVert + 2] = v3;
                desiredVerts[currentVert + 3] = v4;

                currentVert += 4;
            }
        }
    }
}
