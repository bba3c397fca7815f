using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Host
{
    /// <summary>
    /// What the world map's prefabs hold: the mini-map's list size and row view, the dialogs' close buttons, the player's
    /// picture's tween, the gate dialog's pay and ask-friends buttons, the collection book's show animation, the maps'
    /// scenes (with their invisible button and speech bubbles) and the maps' boats to the next and previous worlds.
    /// </summary>
    public static partial class Scenes
    {
        static void FillWorldPrefabs()
        {
            GiveComponent<Belsavel.Game.UI.MiniMapRowView>("MiniMapRow");
            // The mini-map's list is tall enough for three rows.
            var miniMap = Resources.Load<GameObject>("MiniMapDialog").GetComponent<Belsavel.Game.UI.MiniMapView>();
            var rows = (Component) typeof(Belsavel.Game.UI.MiniMapView).GetField("_tableView", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(miniMap);
            ((RectTransform) rows.transform).sizeDelta = new Vector2(550f, 640f);
            AddButtons("MiniMapDialog", "CloseButton");
            // The player's picture on the map flies from node to node under its own tween controller.
            GiveComponent<Belsavel.UI.TweenController>("WorldMapPlayerMe");
            AddButtons("NarrativeDialog", "CloseButton");
            AddButtons("ViralGateDialog", "GemButton", "FacebookButton", "CloseButton");
            AddButtons("ViralGateCompleted", "CloseButton");
            AddButtons("QuestIntroDialog", "CloseButton");
            AddButtons("QuestCompletedDialog", "CloseButton");
            // The book's views are configured once its show ends.
            GiveShowAnimation(Resources.Load<GameObject>("CollectionBook"));
            AddButtons("CollectionBook", "CloseButton");
            // A world's map holds a scene (vignette) by each level the server gives one, its picture shown until the
            // scene's animation is loaded.
            var vignettes = Singleton<Belsavel.Game.WorldMapVignettes>.Instance;
            foreach (int levelId in vignettes.HasData() ? vignettes.Vignettes.Keys.ToArray() : new int[0])
            {
                var map = Resources.Load<GameObject>("worldmap_" + Singleton<Belsavel.Game.Worlds>.Instance.WorldIdForLevelId(levelId).ToString("00"));
                if (map.transform.Find("Vignette_" + levelId) != null) continue;
                var vignette = new GameObject("Vignette_" + levelId, typeof(RectTransform));
                vignette.transform.SetParent(map.transform, false);
                var picture = new GameObject("Placeholder").AddComponent<SpriteRenderer>();
                picture.transform.SetParent(vignette.transform, false);
                var controller = vignette.AddComponent<Belsavel.Game.WorldMapVignetteController>();
                controller.levelId = levelId;
                controller._animationPlaceholders = new System.Collections.Generic.List<SpriteRenderer> { picture };
                controller.invisibleButton = Child(vignette, "InvisibleButton").AddComponent<UnityEngine.UI.Button>();
                controller.speechBubble1 = SpeechBubble(vignette, "SpeechBubble1");
                controller.speechBubble2 = SpeechBubble(vignette, "SpeechBubble2");
            }
            // A world's map (not an event's) holds a boat at each end, its animation in a child: at its right end to the next
            // world, at its left end back to the previous one where there is one.
            var worlds = Singleton<Belsavel.Game.Worlds>.Instance;
            foreach (int world in worlds.HasData() ? worlds.SortedWorldIds() : new System.Collections.Generic.List<int>())
            {
                var map = Resources.Load<GameObject>("worldmap_" + world.ToString("00"));
                if (Belsavel.Game.LimitedTimeEvents.AppLimitedTimeEventUtil.IsLimitedTimeEventWorld(world) || map.transform.Find("NextWorldBoat") != null) continue;
                Boat(map, "NextWorldBoat", world + 1, 1500f);
                if (world > 1) Boat(map, "PreviousWorldBoat", world - 1, -1500f);
            }
        }

        static void Boat(GameObject map, string name, int worldId, float x)
        {
            var boat = Child(map, name);
            boat.transform.localPosition = new Vector3(x, 0f, 0f);
            var node = boat.AddComponent<Belsavel.Game.MapTransitionNode>();
            typeof(Belsavel.Game.MapTransitionNode).GetField("_worldIdToTransitionTo", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(node, worldId);
            typeof(Belsavel.Game.MapTransitionNode).GetField("_mesh", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(node, Child(boat, "BoatAnimation").AddComponent<Belsavel.Core.S8Mesh>());
        }

        /// <summary>
        /// A character's speech bubble: its picture, its label and its canvas.
        /// </summary>
        static Belsavel.Game.WorldMapSpeechBubble SpeechBubble(GameObject vignette, string name)
        {
            var bubble = Child(vignette, name).AddComponent<Belsavel.Game.WorldMapSpeechBubble>();
            bubble.bubbleImage = bubble.gameObject.AddComponent<UnityEngine.UI.Image>();
            bubble.bubbleText = Child(bubble.gameObject, "bubbleText").AddComponent<Belsavel.UI.FontController>();
            bubble.canvas = bubble.gameObject.AddComponent<Canvas>();
            return bubble;
        }

        static void GiveComponent<T>(string prefab) where T : Component
        {
            var view = Resources.Load<GameObject>(prefab);
            if (view.GetComponents<T>().Length == 0) view.AddComponent<T>();
        }
    }
}
