/*
 * Component on a packed sprite prefab that indexes its serialized sprites by name for lookup.
 */
using System.Collections.Generic;
using UnityEngine;

using Belsavel.Core.PackedSprite;

namespace Belsavel.Core
{
    public class PackedSpriteReference : MonoBehaviour
    {
        [ReadOnly]
        [SerializeField]
        private Sprite[] _sprites;

        private Dictionary<string, Sprite> _spriteDictionary = new Dictionary<string, Sprite>();

        private void Awake()
        {
            if (_sprites == null)
                return;

            for (int i = 0; i < _sprites.Length; ++i)
            {
                Sprite sprite = _sprites[i];
                if (sprite == null)
                    continue;

                // When names repeat, the first sprite wins; null entries are skipped.
                if (_spriteDictionary.ContainsKey(sprite.name))
                    continue;

                _spriteDictionary.Add(sprite.name, sprite);
            }
        }

        /// <summary>
        /// Returns null for unknown names, and also before Awake has filled the dictionary.
        /// </summary>
        public Sprite GetPackedSpriteReference(string spriteName)
        {
            Sprite sprite = null;
            _spriteDictionary.TryGetValue(spriteName, out sprite);

            return sprite;
        }
    }
}
