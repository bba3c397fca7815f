/*
 * Scales an object uniformly in proportion to its distance from a camera plane, with an optional
 * cap, and registers itself with a singleton manager while it exists.
 */
using UnityEngine;

namespace Belsavel.CameraTools
{
	[ExecuteInEditMode]
	public class CameraRelativeScale : MonoBehaviour
	{
		public bool hasZoomLimit;
		public float zoomLimit;
		public float objectScale;
		public bool isActive;
		
		void Awake()
		{
			Singleton<CameraRelativeScaleManager>.Instance.RegisterScaleScript(this);
		}

		void OnDestroy()
		{
			Singleton<CameraRelativeScaleManager>.Instance.UnregisterScaleScript(this);
		}
		
	
		void OnEnable()
		{
			// Mirrors the enabled state so that UpdateScale skips disabled instances.
			isActive = true;
		}

		void OnDisable()
		{
			isActive = false;
		}
		
		public void UpdateScale(Plane cameraPlane)
		{
			if(gameObject == null || !isActive)
			{
				return;
			}
			
			float dist = cameraPlane.GetDistanceToPoint(transform.position);

			// With objectScale 0.1, dist 20 and zoomLimit 15, the scale is 1.5; without the limit
			// it is 2.
			float scale = objectScale * (hasZoomLimit? Mathf.Min(zoomLimit, dist) : dist);
			
			Vector3 newScale = new Vector3(scale, scale, scale);
			
			transform.localScale = newScale;
		}
	}
}
