/*
 * Row view that applies a MiniMapRowConfig: icon, name, path image and slider fill, with stars
 * shown and the icon at full alpha only for unlocked worlds. Map icons are reparented under this
 * row and placed along a Catmull-Rom curve through the control points chosen by pathIndex, and are
 * hidden again when the row is disabled. WorldSelected forwards taps on unlocked rows to the
 * controller.
 */
using UnityEngine;
using UnityEngine.UI;
using Belsavel.Core;
using Belsavel.UI;
using Belsavel.Game;

namespace Belsavel.Game.UI
{
    public class MiniMapRowView : MonoBehaviour, IConfigurable<MiniMapViewController.MiniMapRowConfig>
    {
        [SerializeField]
        private Image _worldIcon = null;
        [SerializeField]
        private Image _pathPartImage = null;
        [SerializeField]
        private FontController _worldName = null;
        [SerializeField]
        private FontController _starsEarned = null;
        [SerializeField]
        private Slider _pathFillSlider = null;
        [SerializeField]
        private GameObject _starsHolder = null;

        /// <summary>
        /// Control points for the start path, used for pathIndex 0 and any value outside 1 to 3.
        /// </summary>
        [SerializeField]
        private Vector3[] _pathPoints_start = null;
        [SerializeField]
        private Vector3[] _pathPoints_1 = null;
        [SerializeField]
        private Vector3[] _pathPoints_2 = null;
        [SerializeField]
        private Vector3[] _pathPoints_3 = null;

        MiniMapViewController.MiniMapRowConfig _config;

        public void Configure(MiniMapViewController.MiniMapRowConfig inputConfig)
        {
            _config = inputConfig;
            _worldIcon.AsyncLoadSprite(_config.worldIconImageName);
            _worldName.text = _config.worldName;
            _pathPartImage.AsyncLoadSprite(_config.pathPartImageName);
            _pathFillSlider.value = _config.fillPercentage;
            // Locked worlds hide the stars and draw the icon at half alpha.
            if (_config.isLocked)
            {
                _starsHolder.SetActive(false);
                var color = _worldIcon.color;
                color.a = 0.5f;
                _worldIcon.color = color;
            }
            else
            {
                _starsHolder.SetActive(true);
                var color = _worldIcon.color;
                color.a = 1.0f;
                _worldIcon.color = color;
                _starsEarned.text = _config.starsEarned;
            }
            
            SetMapIconPostions();
        }

        private void SetMapIconPostions()
        {
            var catCurve = Interpolate.NewCatmullRom(ControlPoints(), 20, false);
            
            var enumerator = catCurve.GetEnumerator();
            
            // The curve is only an enumeration, so its points are counted by walking it once.
            int curveSize = 0;
            while (enumerator.MoveNext())
            {
                curveSize++;
            }
            
            foreach (MiniMapViewController.FBMapIconProgress mapIcon in _config.fbMapIcons)
            {
                enumerator = catCurve.GetEnumerator();
                // For example, 0.5 with 40 points gives 20, so the loop below stops on point index
                // 20; 0 stops on the first point.
                var fillWidth = Mathf.FloorToInt(mapIcon.positionPercentage * curveSize);

                while (enumerator.MoveNext() && fillWidth > 0)
                {
                    fillWidth--;
                }
                
                mapIcon.parentNode.SetActive(true);
                // Passing false keeps the local values, so the next line sets the position in row
                // space.
                mapIcon.parentNode.transform.SetParent(gameObject.transform, false);
                mapIcon.parentNode.transform.localPosition = enumerator.Current;
            }
        }
        
        void OnDisable()
        {
            foreach (MiniMapViewController.FBMapIconProgress mapIcon in _config.fbMapIcons)
            {
                // Icons are only deactivated, not destroyed, and are reactivated on the next
                // Configure.
                mapIcon.parentNode.SetActive(false);
            }
        }

        private Vector3[] ControlPoints() {
            switch (_config.pathIndex)
            {
                case 1:
                    return _pathPoints_1;
                case 2:
                    return _pathPoints_2;
                case 3:
                    return _pathPoints_3;
                default:
                    return _pathPoints_start;
            }
        }

        public void WorldSelected()
        {
            // Taps on locked worlds are ignored.
            if (_config.isLocked)
            {
                return;
            }
                
            _config.controller.GoToWorld(_config.worldId);
        }
    }
}
