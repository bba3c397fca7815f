/*
 * Spreads a fixed number of child Transforms evenly along a BaseCurve by parameter t, placing each
 * one at the curve point and scaling it from startScale to endScale by its t. The constructor
 * creates the containers under the curve's transform and positions them. Changing CurveOffset
 * shifts all of them along the curve, wrapping past the end. Cleanup returns them to the pool or
 * destroys them, and after that the indexer and repositioning have no containers to work on.
 */
using UnityEngine;
using Belsavel.Core.Utils;

namespace Belsavel.Core
{
    public class CurveContainerPlotter
    {
        private int _numOfContainers;
        private float _curveOffset;
        private BaseCurve _curve;
        private Transform[] _containers;

        private float _startScale;
        private float _endScale;

        public CurveContainerPlotter(BaseCurve curve, int numOfContainers, float offset = 0f, float startScale = 1f, float endScale = 1f)
        {
            _curve = curve;
            _curveOffset = offset;
            _numOfContainers = numOfContainers;
            _startScale = startScale;
            _endScale = endScale;

			_containers = new Transform[_numOfContainers];
			for (int i = 0; i < _numOfContainers; ++i)
			{
				GameObject go = GameObjectUtil.GetGameObject();
				go.name = string.Format("Container {0}", i);
				// worldPositionStays is false, so the curve points assigned below act as local
				// coordinates in the curve's space.
				go.transform.SetParent(_curve.transform, false);
				_containers[i] = go.transform;
			}
			RefreshContainerPositions();
        }

        public void Cleanup()
        {
			if (_containers == null) return;

			for (int i = 0; i < _numOfContainers; ++i)
			{
				if (_containers[i] != null)
				{
					GameObjectUtil.DestroyOrAddToObjectPool(_containers[i].gameObject);
					_containers[i] = null;
				}
			}

			_containers = null;
        }

    	public int Segments { get { return _numOfContainers; } }

    	public Transform this[int index] { get { return _containers[index]; } }

    	public float CurveOffset { get{ return _curveOffset; } set { bool shouldRefresh = _curveOffset != value; _curveOffset = value; if (shouldRefresh) { RefreshContainerPositions(); } } }

    	private void RefreshContainerPositions()
        {
            for(int i = 0; i < _numOfContainers; ++i)
            {
                // Spacing is 1/N with wrap-around. For example, N = 4 and offset 0.3 put container
                // 3 at 0.75 + 0.3 = 1.05, which wraps to 0.05, so its scale is close to
                // startScale.
                float t = Mathf.Repeat(((float)i / _numOfContainers) + CurveOffset, 1f);

                _containers[i].localPosition = _curve.GetPoint(t);
                _containers[i].localScale = Vector3.one * GetScale(t);
            }
        }

        private float GetScale(float t)
        {
            return Mathf.Lerp(_startScale, _endScale, t);
        }
    }
}
