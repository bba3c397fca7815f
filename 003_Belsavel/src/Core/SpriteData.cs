/*
 * Asset that pairs a sprite with a material, with helpers to derive and check the name of such an
 * asset.
 */
using UnityEngine;

namespace Belsavel.Core
{
  [CreateAssetMenu(fileName = "SpriteData", menuName = "Belsavel/Data/Sprite Data", order = 3)]
  public class SpriteData : ScriptableObject
  {
    public Sprite spriteReference;

    public Material materialReference;

    public SpriteData(Sprite s, Material m)
    {
      spriteReference = s;
      materialReference = m;
    }
  }

    public static class SpriteDataUtils
    {
        private const string kSpriteDataIdentifier = "_data.asset";

        public static bool CanLoadSpriteData(string dataName)
        {
            var assetLoader = AssetManager.Instance.AssetLoaderNameFromAssetKey(dataName);
            return !string.IsNullOrEmpty(assetLoader);
        }

        /// <summary>
        /// Example: "ui/icon.png" gives "icon_data.asset", while "ui/icon_data.asset" keeps its
        /// file name, so calling this again does not append the suffix twice.
        /// </summary>
        public static string GetDataNameFromSpriteName(string spriteName)
        {
            var baseName = System.IO.Path.GetFileNameWithoutExtension(spriteName);
            if (!System.IO.Path.GetFileName(spriteName).EndsWith(kSpriteDataIdentifier))
                return baseName + kSpriteDataIdentifier;
            return System.IO.Path.GetFileName(spriteName);
        }
    }
}
