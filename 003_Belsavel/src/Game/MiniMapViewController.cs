/*
 * Table data source and controller for the mini-map dialog, with one row per world in the reverse
 * of SortedWorldIds order. Present queues ShowView, which pauses a snapshot of the main canvas,
 * builds icons for friends' furthest levels and the player's own level, then creates
 * "MiniMapDialog" and configures its view with this controller. For each row, ConfigureMiniMapCell
 * builds a MiniMapRowConfig holding path art, fill, stars, lock state and the icons for that
 * world. Row taps come back through GoToWorld, which tells the world map controller and hides the
 * dialog.
 */
using Belsavel.UI;
using Belsavel.Core;
using UnityEngine;
using System;
using System.Collections.Generic;
using Belsavel.Game;
using Belsavel.Levels;

namespace Belsavel.Game
{
    public class MiniMapViewController : ITableViewDataSource, IViewEventSubscriber, IViewDismissSubscriber
    {
        /// <summary>
        /// Every row uses this fixed size.
        /// </summary>
        private static Vector2 ROW_SIZE = new Vector2(550f, 208f);
        private WorldMapController _worldMapController = null;
        /// <summary>
        /// Icons for every world; ConfigureMiniMapCell hands each row only the icons whose worldId
        /// matches it.
        /// </summary>
        List<MiniMapViewController.FBMapIconProgress> _fbMapIcons = new List<MiniMapViewController.FBMapIconProgress>();
        List<int> _worldIds = null;
        Dialog _dialog;
        
        /// <summary>
        /// positionPercentage is scaled by MiniMapRowView by the number of curve points to place
        /// the icon along the row's path.
        /// </summary>
        public struct FBMapIconProgress
        {
            public float positionPercentage;
            public GameObject parentNode;
            public int worldId;
        }
        
        /// <summary>
        /// pathIndex 0 selects the start path points in MiniMapRowView, and 1 to 3 select the
        /// repeating path pieces.
        /// </summary>
        public class MiniMapRowConfig
        {
            public MiniMapViewController controller;
            public int worldId = 0;
            public int pathIndex = 0;
            public string pathPartImageName = null;
            public string worldName = null;
            public string starsEarned = null;
            public float fillPercentage = 0.0f;
            public string worldIconImageName = null;
            public List<MiniMapViewController.FBMapIconProgress> fbMapIcons = null;
            public bool isLocked = false;
        }
        
        public MiniMapViewController(WorldMapController worldMapController)
        {
            _worldMapController = worldMapController;
            _worldIds = Worlds.Instance.SortedWorldIds();
            // Reversed, so table index 0 holds the last id of the sorted list.
            _worldIds.Reverse();
        }
        
        int ITableViewDataSource.GetNumberOfCellsForTableView(TableViewBase tableView)
        {
            // ConfigureMiniMapCell looks up each index below this count in _worldIds.
            return Worlds.Instance.NumberOfWorlds();
        }
        
        Vector2 ITableViewDataSource.GetSizeForCellInTableView(TableViewBase tableView, int index)
        {
            return MiniMapViewController.ROW_SIZE;
        }
        
        GameObject ITableViewDataSource.GetCellForIndexInTableView(TableViewBase tableView, int index)
        {
            var cellIdentifier = "MiniMapRow";
            // A reused cell is configured at once; a new one is filled from the prefab
            // asynchronously and configured in the load callback, so it can be returned still
            // empty.
            GameObject cell = tableView.GetReusableCell(cellIdentifier);
            if (cell != null) 
            {
                ConfigureMiniMapCell(cell, index);
            } 
            else
            {
                // The RectTransform lets the empty holder take part in UI layout before the prefab
                // arrives.
                cell = new GameObject(cellIdentifier, new Type[] {typeof (RectTransform)}); //map the bounds of the Transform
                PrefabLoader.InstantiateOnObject(cell, cellIdentifier, (loadedObject) => 
                {
                    ConfigureMiniMapCell(cell, index);
                });
            }
            
            return cell;
        }

        public static void Present(MiniMapViewController controller, ViewPresentation type)
        {
            ViewPresentationManager.Instance.Push((System.Action)controller.ShowView, type);
        }
        
        private void ShowView()
        {
            // Paired with the SnapshotRemovalBehavior added to the dialog below.
            Snapshotter.MainCanvasSnapshotter.PauseAndDisplay();

            // The icons must exist before rows are configured, since every row copies its icons
            // from _fbMapIcons.
            GenerateFBMapIcons();

            ViewManager viewManager = ViewManagerRegistry.MainViewManager;
            viewManager.Create<Dialog>("MiniMapDialog", delegate(Dialog dialog) {

                _dialog = dialog;
                var dlg = _dialog.gameObject.GetComponent<Game.UI.MiniMapView>();
                dlg.Configure(this);

                dialog.SubscribeToViewEvents(this);
                
                dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
                dialog.GetOrAddComponent<SnapshotRemovalBehavior>();
                dialog.Show();
            });
        }

        public void GoToWorld(int worldId)
        {
            _worldMapController.OnNextWorldNodeTapped(worldId);
            // The world map controller is notified before the dialog starts hiding.
            _dialog.Hide();
        }
        
        public void CloseDialog()
        {
            _dialog.Hide();
        }
        
        private void ConfigureMiniMapCell(GameObject cell, int index)
        {
            // Searches inactive children too and skips the cell if no row view is found.
            Game.UI.MiniMapRowView view = cell.GetComponentsInChildren<Game.UI.MiniMapRowView>(true).GetFirst();
            if(view == null)
            {
                return;
            }
            
            int worldId = _worldIds[index];
            
            string pathAssetName = string.Empty;
            int worldIndex = 0;
            // World 1 uses the XX frame, and its pathIndex stays 0, so its row uses the start path
            // points.
            if (worldId == 1)
            {
                pathAssetName = "mini_map_path_frame_XX.png";
            }
            else
            {
                // The path piece repeats 1, 2, 3 counting up from the last index; with 7 worlds,
                // index 0 gives 6 % 3 = 0, which becomes 3 and "mini_map_path_frame_03.png", and
                // index 1 gives 5 % 3 = 2 and "02".
                worldIndex = (_worldIds.Count - index - 1) % 3;
                if (worldIndex == 0)
                {
                    worldIndex = 3;
                }
                pathAssetName = String.Format("mini_map_path_frame_{0}.png", worldIndex.ToString("00"));
            }
            
            // The id is padded to two digits, so world 7 gives "world_07_icon.png".
            string worldIconImageName = string.Format("world_{0}_icon.png", worldId.ToString("00"));
            
            if (Worlds.IsComingSoonWorld(worldId))
            {
                worldIconImageName = "world_coming_soon.png";
            }
            
            float fillPercentage = Worlds.Instance.CompletionPercentageForWorld(worldId); 
            string worldName = Worlds.Instance.NameForWorldId(worldId);
            
            var isLocked = !Worlds.Instance.IsWorldUnLocked(worldId);
            
            string starsEarnedStr = String.Empty;
            // Locked worlds keep an empty stars string, and the row view hides the stars for them.
            if(!isLocked)
            {
                var starsEarned = Worlds.Instance.StarsCompletedInWorld(worldId);
                var starsTotal = Worlds.Instance.TotalStarsPossibleInWorld(worldId);
                starsEarnedStr = String.Format("{0} / {1}", starsEarned, starsTotal);
            }
            
            List<MiniMapViewController.FBMapIconProgress> fbMapIcons = new List<MiniMapViewController.FBMapIconProgress>();
            // Picks out this world's icons from those built in GenerateFBMapIcons.
            foreach (FBMapIconProgress mapIcon in _fbMapIcons)
            {
                if (mapIcon.worldId == worldId)
                {
                    fbMapIcons.Add(mapIcon);
                } 
            }
            
            var data = new MiniMapRowConfig()
            {
                worldId = worldId,
                fillPercentage = fillPercentage,
                starsEarned = starsEarnedStr,
                pathPartImageName = pathAssetName,
                controller = this,
                worldName = worldName,
                worldIconImageName = worldIconImageName,
                pathIndex = worldIndex,
                fbMapIcons = fbMapIcons,
                isLocked = isLocked
            };
            
            view.Configure(data);
        }
        
        /// <summary>
        /// Adds one friend icon for each level in the friends' progress, then one icon for the
        /// player at the last unlocked level, capped at the highest level id in the worlds.
        /// </summary>
        private void GenerateFBMapIcons()
        {
            var friendsLevelProgress = LevelsLeaderboard.Instance.FriendFurthestLevelProgress;
            
            if (friendsLevelProgress != null)
            {
                foreach (var kvp in friendsLevelProgress)
                {
                    AddMapIcon(kvp.Key, kvp.Value);
                }  
            }
            //Add your own progress
            AddMapIcon(Math.Min(_worldMapController.GetLastUnlockedLevelId(), Belsavel.Game.Worlds.Instance.HighestLevelIdInWorlds()));
        }
        
        /// <summary>
        /// A null friends list marks the player's own icon; otherwise the first friend in the list
        /// supplies the icon's user id.
        /// </summary>
        private void AddMapIcon(int levelId, List<string> friends = null)
        {
            var worldId = Worlds.Instance.WorldIdForLevelId(levelId);
            // Position along the path is the world's completion measured at this level.
            var positionPercentage = Worlds.Instance.CompletionPercentageForWorld(worldId, levelId);

            var parentGameObject = new GameObject("FBMapIcon", new Type[] {typeof (RectTransform)});

            string prefab = friends == null ? "MiniMapPlayerMe" : "MiniMapPlayerFriend";
            // For the player's icon the id is null when there is no current access token, through
            // the null-conditional read.
            string fbuId = friends != null ? friends[0] : Facebook.Unity.AccessToken.CurrentAccessToken?.UserId;
            PrefabLoader.InstantiateOnObject(parentGameObject, prefab, (loadedObject) => 
            {
                // The loaded icon prefab is drawn at half size in x and y.
                var scale = new Vector3(.5f, .5f, 1f);
                loadedObject.transform.localScale = scale;
                var view = loadedObject.GetComponent<LevelsLeaderboardMapItemView>();
                view.Configure(new LevelsLeaderboardMapItemView.Config() { fbuid = fbuId, defaultImage = "world_map_container_player_me_bg.png" });
            });
            
            var fbMapIcon = new FBMapIconProgress();
            fbMapIcon.worldId = worldId;
            fbMapIcon.positionPercentage = positionPercentage;
            // The holder is reparented and positioned later by MiniMapRowView.
            fbMapIcon.parentNode = parentGameObject;
            _fbMapIcons.Add(fbMapIcon);
        }
        
        public void OnViewDismiss(GameObject view)
        {
            // Takes this dialog's ShowView off the presentation queue, using the same delegate
            // equality as Present.
            ViewPresentationManager.Instance.Remove((System.Action)ShowView);
            _dialog.UnsubscribeToViewEvents(this);

        }
    }
}
