/*
 * Struct pairing a Texture with a Material; both fields default to null.
 */
using UnityEngine;

namespace Belsavel.UI.Spotlight
{
    public struct SpotlightViewConfig
    {
        public Texture texture;
        public Material material;
    }
}
