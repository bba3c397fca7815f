/*
 * Applies a travelling wave to text. Each vertex's original y is offset by curveForText evaluated
 * at the phase PingPong(time * Speed + x * 0.01, 1), scaled by half the rect height. The
 * TextMeshPro variant writes the vertices straight to the canvas renderer each fixed tick. The
 * UGUI variant marks its Text dirty each fixed tick, and the rebuild calls ModifyVertices to apply
 * the same formula.
 */
using UnityEngine;
using System.Collections;
using TMPro;
using System.Collections.Generic;
using System;

namespace Belsavel.UI
{

    public class TextSimpleWaveTMP : MonoBehaviour
    {
        public AnimationCurve curveForText = AnimationCurve.Linear(0, 0, 1, 1);
        [Range(0.1f, 10f)]
        public float Speed = 1f;

        RectTransform rectTrans;
        UIVertex[] _cacheVertices;
        TextMeshProUGUI m_TextMeshPro;

        void Awake()
        {
            m_TextMeshPro = GetComponent<TextMeshProUGUI>();
            rectTrans = GetComponent<RectTransform>();

            m_TextMeshPro.ForceMeshUpdate();
            // Offsets are always computed from this untouched copy, so they replace rather than
            // accumulate on the previous tick's positions.
            _cacheVertices = (UIVertex[])m_TextMeshPro.mesh.Clone();
        }

        void FixedUpdate()
        {
            int charCount = m_TextMeshPro.textInfo.characterCount;
            UIVertex[] data = m_TextMeshPro.mesh;

            // Couples horizontal position to phase: vertices 100 units apart differ by 1 in phase.
            // At time 0, x = 0 and x = 100 therefore sit at opposite ends of the curve.
            float speed = 0.01f;
            // With the default linear curve, a vertex rises between 0 and half the rect height: a
            // sizeDelta.y of 40 gives up to 20 units.
            float height = rectTrans.sizeDelta.y * 0.5f;
            float delta = 0f;

            for (int i = 0; i < charCount; i++)
            {
                TMP_CharacterInfo charInfo = m_TextMeshPro.textInfo.characterInfo[i];

                if (!charInfo.isVisible) continue;

                int index = charInfo.vertexIndex;

                // Each of the four vertices uses its own x, so a quad's left and right edges sit
                // at slightly different phases and lean with the wave.
                Vector3 pos = _cacheVertices[index].position;
                delta = pos.x * speed;
                delta = Mathf.PingPong((Time.time * Speed) + delta, 1f);
                data[index].position.y = pos.y + curveForText.Evaluate(delta) * height;

                pos = _cacheVertices[index + 1].position;
                delta = pos.x * speed;
                delta = Mathf.PingPong((Time.time * Speed) + delta, 1f);
                data[index + 1].position.y = pos.y + curveForText.Evaluate(delta) * height; ;

                pos = _cacheVertices[index + 2].position;
                delta = pos.x * speed;
                delta = Mathf.PingPong((Time.time * Speed) + delta, 1f);
                data[index + 2].position.y = pos.y + curveForText.Evaluate(delta) * height; ;

                pos = _cacheVertices[index + 3].position;
                delta = pos.x * speed;
                delta = Mathf.PingPong((Time.time * Speed) + delta, 1f);
                data[index + 3].position.y = pos.y + curveForText.Evaluate(delta) * height; ;
            }

            m_TextMeshPro.canvasRenderer.SetVertices(data, data.Length);
        }
    }
}

namespace Belsavel.UI
{
    using UnityEngine.UI;
    /// <summary>
    /// Applies the same wave to legacy UI Text through the vertex-effect hook.
    /// </summary>
    public class TextSimpleWaveUGUI : BaseVertexEffect
    {
        public AnimationCurve curveForText = AnimationCurve.Linear(0, 0, 1, 1);
        [Range(0.1f, 10f)]
        public float Speed = 1f;

        RectTransform rectTrans;
        Text cacheText;
        IList<UIVertex> _cacheVertices;

        protected override void Awake()
        {
            cacheText = GetComponent<Text>();
            rectTrans = GetComponent<RectTransform>();
            // Original positions are read from the generator's vertex list taken here, while the
            // writes go to desiredVerts.
            _cacheVertices = cacheText.cachedTextGenerator.verts;
        }

        void FixedUpdate()
        {
            // Dirtying the vertices every tick forces a rebuild, so ModifyVertices runs again with
            // the new Time.time.
            cacheText.SetVerticesDirty();
        }

        public override void ModifyVertices(List<UIVertex> desiredVerts)
        {
            // Leaves the vertices unchanged while the effect is inactive or no vertices are
            // cached, as with empty text.
            if (!IsActive() || _cacheVertices == null || _cacheVertices.Count <= 0)
                return;

            int charCount = cacheText.cachedTextGenerator.characterCount;

            float speed = 0.01f;
            float height = rectTrans.sizeDelta.y * 0.5f;
            float delta = 0f;

            int index = 0;

            // Assumes four consecutive vertices per character, stepping index by 4. Unlike the
            // TextMeshPro variant, there is no visibility check.
            for (int i = 0; i < charCount; i++)
            {
                UIVertex v = _cacheVertices[index];
                Vector3 pos = v.position;
                delta = pos.x * speed;
                delta = Mathf.PingPong((Time.time * Speed) + delta, 1f);
                // The vertex is taken from desiredVerts so that its other fields are kept; only y
                // is replaced.
                v = desiredVerts[index];
                v.position.y = pos.y + curveForText.Evaluate(delta) * height;
                desiredVerts[index] = v;

                UIVertex v2 = _cacheVertices[index + 1];
                pos = v2.position;
                delta = pos.x * speed;
                delta = Mathf.PingPong((Time.time * Speed) + delta, 1f);
                v = desiredVerts[index + 1];
                v.position.y = pos.y + curveForText.Evaluate(delta) * height;
                desiredVerts[index + 1] = v;

                UIVertex v3 = _cacheVertices[index + 2];
                pos = v3.position;
                delta = pos.x * speed;
                delta = Mathf.PingPong((Time.time * Speed) + delta, 1f);
                v = desiredVerts[index + 2];
                v.position.y = pos.y + curveForText.Evaluate(delta) * height;
                desiredVerts[index + 2] = v;

                pos = _cacheVertices[index + 3].position;
                delta = pos.x * speed;
                delta = Mathf.PingPong((Time.time * Speed) + delta, 1f);
                v = desiredVerts[index + 3];
                v.position.y = pos.y + curveForText.Evaluate(delta) * height;
                desiredVerts[index + 3] = v;

                index += 4;
            }
        }
    }
}
