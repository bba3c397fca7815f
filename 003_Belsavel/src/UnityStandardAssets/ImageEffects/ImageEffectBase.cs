/*
 * Base for camera image effects. Start disables the component when the platform lacks image effect
 * support, or when the shader is unassigned or unsupported. The material property builds a
 * Material from that shader on first use, and OnDisable destroys it.
 */
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    /// <summary>
    /// Source is from std packages. Used for modifications.
    /// Basically used to enforce shader checks.
    /// </summary>
    [AddComponentMenu("")]
    [RequireComponent(typeof(Camera))]
    public class ImageEffectBase : MonoBehaviour
    {
        public Shader shader;

        private Material m_Material;

        protected virtual void Start()
        {
            if (!SystemInfo.supportsImageEffects)
            {
                enabled = false;
                return;
            }
            if (!shader || !shader.isSupported)
            {
                enabled = false;
            }
        }

        protected Material material
        {
            get
            {
                if (m_Material == null)
                {
                    m_Material = new Material(shader);
                    // HideAndDontSave keeps the material out of the hierarchy and out of saves, so
                    // it is not cleaned up automatically and must be destroyed by hand, as
                    // OnDisable does.
                    m_Material.hideFlags = HideFlags.HideAndDontSave;
                }
                return m_Material;
            }
        }

        protected virtual void OnDisable()
        {
            if (m_Material)
            {
                DestroyImmediate(m_Material);
            }
        }
    }
}
