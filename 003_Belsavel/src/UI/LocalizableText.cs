using System;
using UnityEngine;

namespace Belsavel.UI
{
    /// <summary>
    /// An AppStrings key set on a prefab, for text the view localizes itself.
    /// </summary>
    [Serializable]
    public struct LocalizableText
    {
        [SerializeField]
        private string _localizationKey;

        public string LocalizationKey
        {
            get { return _localizationKey; }
        }
    }
}
