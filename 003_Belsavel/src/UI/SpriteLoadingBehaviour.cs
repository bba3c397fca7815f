/*
 * Starts an asynchronous sprite load into a serialized Image on Awake, once per object lifetime.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

using Belsavel.Core;

namespace Belsavel.UI
{
    public class SpriteLoadingBehaviour : MonoBehaviour
    {
        private void Awake()
        {
            // Both an image and a non-empty name are required, and the type override is applied
            // only when that load is started.
            if (_image != null && !string.IsNullOrEmpty(_imageName))
            {
                _image.AsyncLoadSprite(_imageName);
                if (_shouldOverrideType)
                {
                    _image.type = _type;
                }
            }
        }

        [SerializeField] private Image        _image;
        [SerializeField] private string       _imageName;
        [SerializeField, Optional] private bool _shouldOverrideType;
        [SerializeField, Optional] private Image.Type _type;
    }
}
