/*
 * Manages the player's own picture and friends' pictures on one world map level node, loading each
 * from a prefab through asynchronous callbacks. SetupPictures asks SetupMyPicture whether the own
 * picture belongs here, either because this is the first furthest level or because a show is
 * forced. It loads friends directly only when the own picture is not shown; otherwise the
 * own-picture load callback loads them after placing the picture. A picture can be detached from
 * one node and attached to another, which tweens it into place, and FinishFlyingPicture snaps it
 * to its final offset. The flags _showingMyPicture and _loadingMyPicturePrefab are shared between
 * calls and load callbacks so that stale or duplicate loads are dropped.
 */
using System.Collections.Generic;
using UnityEngine;
using Facebook.Unity;
using Belsavel.UI;
using Belsavel.Core;
using Belsavel.Levels;
using Belsavel.Puzzle;
using Belsavel.Social;

namespace Belsavel.Game
{
    public class FBMapIcons
    {
        //number of friends that are visible per level
        private const int NUMBER_OF_FRIENDS_TO_SHOW = 1;
        private GameObject _myPicture;//me icon
        private GameObject _parentNode;
        /// <summary>
        /// Set before the own-picture load finishes; a callback that finds it cleared destroys the
        /// object it loaded.
        /// </summary>
        private bool _showingMyPicture;
        /// <summary>
        /// Blocks a second own-picture load while one is still pending.
        /// </summary>
        private bool _loadingMyPicturePrefab;
        private int _levelId;
        /// <summary>
        /// Friend pictures in load order; a callback compares its index against this count to skip
        /// a friend that is already placed.
        /// </summary>
        private List<GameObject> _leaderboardPictures = new List<GameObject>();
        private float _leaderboardXOffset;
        private float _leaderboardYOffset;
        /// <summary>
        /// Only read and written by callers through ShouldSetupPictures; SetupPictures clears it on
        /// each pass.
        /// </summary>
        private bool _shouldSetupPictures = false;
        /// <summary>
        /// Set by SetupPictures and cleared again at the end of SetupMyPicture, so a forced show
        /// lasts for one pass only.
        /// </summary>
        private bool _forceShowMyPicture;

        public FBMapIcons(int levelId, GameObject parentNode, float leaderboardXOffset, float leaderboardYOffset)
        {
            _levelId = levelId;
            _leaderboardXOffset = leaderboardXOffset;
            _leaderboardYOffset = leaderboardYOffset;
            _parentNode = parentNode;
        }

        public bool ShouldSetupPictures
        {
            get {
                return _shouldSetupPictures;
            }

            set {
                _shouldSetupPictures = value;
            }
        }

        public void SetupPictures(bool forceShowMyPicture)
        {
            _forceShowMyPicture = forceShowMyPicture;
            _shouldSetupPictures = false;
            SetupMyPicture();

            if (!_showingMyPicture) {
                LoadFriends();
            }
        }

        /// <summary>
        /// Returns the node's world position, not the picture's, so it is usable even when no
        /// picture is loaded.
        /// </summary>
        public Vector3 MyPicturePosition()
        {
            return _parentNode.gameObject.transform.position;
        }

        /// <summary>
        /// Hands the own picture to the caller without destroying it; this node then shows nothing
        /// until a picture is attached or loaded again.
        /// </summary>
        public GameObject DetachMyPicture()
        {
            if (_myPicture == null)
                return null;

            GameObject mine = _myPicture;
            _myPicture = null;
            _showingMyPicture = false;
            return mine;
        }

        public void AttachMyPicture(GameObject picture, float duration)
        {
            // A null picture falls back to a normal setup, which decides afresh whether this level
            // loads its own picture.
            if (picture == null) {
                SetupMyPicture();
                return;
            }

            // A picture this node loaded meanwhile gives way to the one flown in.
            if (_myPicture != null && _myPicture != picture) {
                Object.Destroy(_myPicture);
            }

            _myPicture = picture;
            // SetParent keeps the world position by default, so the local position read below is
            // where the picture was on its old node, now expressed relative to this one.
            _myPicture.transform.SetParent(_parentNode.gameObject.transform);
            _showingMyPicture = true;

            FlyPicture(_myPicture.transform.localPosition, duration);
        }

        private void FlyPicture(Vector3 localPosition, float duration)
        {
            // Tweens from the given local position to the same leaderboard offset a freshly loaded
            // picture uses, playing once over duration seconds.
            TweenTranslationPoints tweenTranslationPoints = _myPicture.GetOrAddComponent<TweenTranslationPoints>();

            tweenTranslationPoints.StartLocalPosition = localPosition;
            tweenTranslationPoints.TargetLocalPosition = new Vector3(_leaderboardXOffset, _leaderboardYOffset);
            tweenTranslationPoints.ParentController.DurationInSeconds = duration;
            tweenTranslationPoints.ParentController.PlayOneShot();
        }

        public void FinishFlyingPicture()
        {
            // With no picture flown in, runs a normal setup; if that load finishes later, the next
            // check returns early and the load callback places the picture.
            if (_myPicture == null) {
                SetupPictures(false);
            }

            if (_myPicture == null) {
                return;
            }

            // Sets the final offset directly, so the picture ends in place whether or not the
            // tween ran to its end.
            _myPicture.transform.localPosition = new Vector3(_leaderboardXOffset, _leaderboardYOffset);
            _showingMyPicture = true;
        }

        /// <summary>
        /// A zero start position means no fly-in, because the load callback animates only for a
        /// nonzero start; if a picture already exists, it is only reconfigured and not animated.
        /// </summary>
        public void LoadAndAnimateMyPicture(float duration, Vector3 startPosition)
        {
            LoadMyPicture(startPosition, duration);
        }

        private void LoadMyPicture(Vector3 startPosition, float duration = 0f)
        {
            if (!_parentNode.activeInHierarchy) {//already been called destroy
                return;
            }

            // Set before loading, so a later SetupMyPicture that clears it makes the pending
            // callback discard what it loaded.
            _showingMyPicture = true;

            if (_myPicture == null) {
                // The pending load will place the picture; starting another would create a
                // duplicate.
                if (_loadingMyPicturePrefab) {
                    return;
                }

                _loadingMyPicturePrefab = true;

                PrefabLoader.InstantiateOnObject(_parentNode, "WorldMapPlayerMe", delegate (GameObject loadedObject) {
                    _loadingMyPicturePrefab = false;

                    if (!_showingMyPicture || _myPicture != null) { //app was restarted or a picture flew in: unload this
                        Object.Destroy(loadedObject);
                        return;
                    }

                    _myPicture = loadedObject;
                    // Placed at the leaderboard offset first; a nonzero start position overrides
                    // this below for the fly-in.
                    loadedObject.transform.localPosition = new Vector3(_leaderboardXOffset, _leaderboardYOffset);
                    loadedObject.SetLayerRecursively("WorldMap");

                    // Shows the current Facebook user's image, or only the default image when
                    // there is no access token.
                    var image = loadedObject.GetComponent<LevelsLeaderboardMapItemView>();
                    image.Configure(new LevelsLeaderboardMapItemView.Config{
                        fbuid = AccessToken.CurrentAccessToken != null ? AccessToken.CurrentAccessToken.UserId : null,
                        defaultImage = "world_map_container_player_me_bg.png"
                    });

                    LoadFriends();

                    if (startPosition != Vector3.zero) {
                        loadedObject.transform.localPosition = startPosition;
                        // _myPicture already equals loadedObject at this point, so AttachMyPicture
                        // does not destroy it and only reparents it and starts the tween from
                        // startPosition.
                        AttachMyPicture(loadedObject, duration);
                    }
                });
            }
            else {
                // The picture already exists: its image is refreshed, with no load and no
                // animation.
                var image = _myPicture.GetComponent<LevelsLeaderboardMapItemView>();
                image.Configure(new LevelsLeaderboardMapItemView.Config{
                    fbuid = AccessToken.CurrentAccessToken != null ? AccessToken.CurrentAccessToken.UserId : null,
                    defaultImage = "world_map_container_player_me_bg.png"
                });
            }
        }

        public void LoadFriends()
        {
            // Existing friend pictures are cleared first, so repeated calls replace rather than
            // add.
            DestroyFriends();

            //create your friends if we find 
            if (!FacebookHelper.Instance.IsConnected) {
                return;
            }

            // Friends shown at this node are those the leaderboard places at this level; a null
            // list means there are none to show.
            List<string> fbuids = LevelsLeaderboard.Instance.FbuidsForFurthestLevel(_levelId);
            if (fbuids == null) {
                return;
            }

            LoadFriendsRecursive(fbuids, 0);
        }

        /// <summary>
        /// Loads one friend prefab per call and chains the next load from its callback, so friends
        /// are placed in order until NUMBER_OF_FRIENDS_TO_SHOW or the end of the list is reached.
        /// </summary>
        public void LoadFriendsRecursive(List<string> friends, int index, string layer = null)
        {
            PrefabLoader.InstantiateOnObject(_parentNode, "WorldMapPlayerFriend", delegate (GameObject loadedObject) {
                // The player may have disconnected while the prefab was loading, or a load started
                // meanwhile (a later leaderboard update) may have placed this friend already.
                if (!FacebookHelper.Instance.IsConnected || _leaderboardPictures.Count > index) {
                    Object.Destroy(loadedObject);
                    return;
                }

                _leaderboardPictures.Add(loadedObject);
                // Friends sit at x zero on the row, while the own picture uses the x offset.
                loadedObject.transform.localPosition = new Vector3(0, _leaderboardYOffset);

                // The WorldMap layer is set only when a layer argument is given; LoadFriends
                // passes none, and the chained call does not pass it on.
                if (layer != null) {
                    loadedObject.SetLayerRecursively("WorldMap");
                }
                var picture = loadedObject.GetComponent<LevelsLeaderboardMapItemView>();
                picture.Configure(new LevelsLeaderboardMapItemView.Config{
                    fbuid = friends[index],
                    defaultImage = "world_map_container_player_me_bg.png"
                });
                SpriteRenderer[] spriteRenderers = picture.GetComponentsInChildren<SpriteRenderer>();

                // Raises sorting order by two per index so later friends draw above earlier ones;
                // for example, index 1 adds 2 to every child sprite.
                foreach (SpriteRenderer sprite in spriteRenderers) {
                    sprite.sortingOrder += (2 * index);
                }

                index++;
                // With NUMBER_OF_FRIENDS_TO_SHOW at 1, index becomes 1 here and no further friend
                // is loaded.
                if (index < NUMBER_OF_FRIENDS_TO_SHOW && index < friends.Count) {//and friends list wasnt empty
                    LoadFriendsRecursive(friends, index);
                }
            });
        }

        /// <summary>
        /// Destroys placed friend pictures and empties the list; loads still in flight are not
        /// cancelled here.
        /// </summary>
        public void DestroyFriends()
        {
            foreach (GameObject go in _leaderboardPictures) {
                Object.Destroy(go);
            }

            _leaderboardPictures.Clear();
        }

        public void SetupMyPicture()
        {
            // levels[0] is read without a check, so this list must hold at least one entry.
            List<int> levels = PuzzleLevelDataDictionary.Instance.FurthestLevels(PuzzleLevelProgressDictionary.Instance);

            if (levels[0] == _levelId || _forceShowMyPicture) {
                LoadMyPicture(Vector3.zero);
            }
            else {
                if (_showingMyPicture) {
                    if (_myPicture != null) {
                        Object.Destroy(_myPicture);
                        _myPicture = null;
                    }

                    // Clearing the flag also makes any pending load callback destroy its object.
                    _showingMyPicture = false;
                }
            }
            _forceShowMyPicture = false;
        }
    }
}
