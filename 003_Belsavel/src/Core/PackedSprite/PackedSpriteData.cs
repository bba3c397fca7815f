/*
 * Asset that maps sprite names to the prefabs packing them, with a fallback sprite.
 */
using UnityEngine;

using Belsavel.Core.PackedSprite;

namespace Belsavel.Core.PackedSprite
{
    [CreateAssetMenu(fileName = "PackedSpriteData", menuName = "Belsavel/Data/Packed Sprite Data", order = 2)]
    public class PackedSpriteData : ScriptableObject
    {
        /// <summary>
        /// Parallel to values: keys[i] maps to values[i].
        /// </summary>
        public string[] keys;

        public string[] values;

        public Sprite fallbackSprite;
    }
}
