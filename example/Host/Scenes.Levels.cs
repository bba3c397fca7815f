using UnityEngine;

namespace Host
{
    public static partial class Scenes
    {
        /// <summary>
        /// The level prefabs' parts: the tutorial arrow popup shows its arrow in an image; the boost purchase popups
        /// carry their views and buttons; the start dialog's header reads "Level" and its replay toggle is inside its
        /// row; the blaster's arms have a speed.
        /// </summary>
        static void FillLevelPrefabs()
        {
            // The box the pre-game boosts fly out of plays its animation (one second) once.
            var box = Resources.Load<GameObject>("boost_appear").GetComponent<Belsavel.Core.S8Mesh>();
            if (!box.SetFrameRange)
            {
                box.pbinPath = "boost_appear.pbin";
                box.fps = 30;
                box.SetFrameRange = true;
                box.endFrame = 30;
            }
            Resources.Load<GameObject>("BoostPreGamePurchaseView").GetComponent<Belsavel.Game.UI.BoostPreGamePurchaseView>();
            AddButtons("BoostPreGamePurchaseView", "PurchaseButton");
            Resources.Load<GameObject>("BoostInGamePurchaseView").GetComponent<Belsavel.Game.UI.BoostInGamePurchaseView>();
            AddButtons("BoostInGamePurchaseView", "PurchaseButton", "CurrencyButton");
            var start = Resources.Load<GameObject>("LevelStartDialog").GetComponent<Belsavel.Game.UI.LevelStartView>();
            var replay = ((Component) typeof(Belsavel.Game.UI.LevelStartView).GetField("_replayToggle", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(start)).transform;
            if (replay.parent != Part(start, "_replayParentObject").transform) replay.SetParent(Part(start, "_replayParentObject").transform, false);
            GiveText((Component) typeof(Belsavel.Game.UI.LevelStartView).GetField("_headerText", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(start), "Level");
            var arrow = Resources.Load<GameObject>("tutorial_arrow");
            if (arrow.GetComponentsInChildren<UnityEngine.UI.Image>().Length == 0)
            {
                var image = new GameObject("Arrow", typeof(RectTransform));
                image.transform.SetParent(arrow.transform, false);
                image.AddComponent<UnityEngine.UI.Image>();
            }
            // The blaster's arms fly to their targets (a blank arm, at speed 0, never arrives).
            var tiles = Singleton<Belsavel.AppConstants>.Instance.TilePrefabs;
            var speed = typeof(BlasterController).GetField("_speed", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            foreach (var name in tiles == null ? new string[0] : System.Linq.Enumerable.ToArray(tiles.blasterExplodeArmParticles.data.Values))
            {
                speed.SetValue(Resources.Load<GameObject>(name).GetComponent<BlasterController>(), 30f);
            }
        }
    }
}
