using UnityEngine;

namespace Host
{
    public static partial class Scenes
    {
        /// <summary>
        /// The level prefabs' parts: the tutorial arrow popup shows its arrow in an image; the player's picture on
        /// the map, which flies to the next level's node after a new level is won, is driven by its tween controller.
        /// </summary>
        static void FillLevelPrefabs()
        {
            var picture = Resources.Load<GameObject>("WorldMapPlayerMe");
            if (picture.GetComponents<Belsavel.UI.TweenController>().Length == 0)
            {
                picture.AddComponent<Belsavel.UI.TweenController>();
            }
            var arrow = Resources.Load<GameObject>("tutorial_arrow");
            if (arrow.GetComponentsInChildren<UnityEngine.UI.Image>().Length == 0)
            {
                var image = new GameObject("Arrow", typeof(RectTransform));
                image.transform.SetParent(arrow.transform, false);
                image.AddComponent<UnityEngine.UI.Image>();
            }
        }
    }
}
