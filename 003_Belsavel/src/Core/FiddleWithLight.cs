/*
 * Drives the Light on this GameObject every frame: interp moves back and forth between about 0 and
 * 1 by 0.008 per frame, blends the light colour from color1 to color2, and turns the transform by
 * an amount scaled by interp, with the sign following the current direction.
 */
using UnityEngine;

namespace Belsavel.Core
{
	public class FiddleWithLight : MonoBehaviour 
	{
		[SerializeField]
		private Color color1;
		[SerializeField]
		private Color color2;
		[SerializeField]
		private Vector3 angle1;
		[SerializeField]
		private Vector3 angle2;

		private const float PI = 3.14159f;

		private Light _lightRef;

		private float interp;
		private bool up = true;

		private void Awake()
		{
			_lightRef = gameObject.GetComponent<Light>();
		}

		private void Update()
		{
			if(up)
				interp += 0.008f;
			else
				interp -= 0.008f;

			// The direction flips only after interp has passed a bound, so it overshoots by one
			// step, for example reaching about 1.008 before it starts to fall.
			if(interp > 1 && up)
				up = false;
			else if(interp < 0 && !up)
				up = true;

			Color lerp = new Color();
			lerp.r = Mathf.Lerp(color1.r, color2.r, interp);
			lerp.g = Mathf.Lerp(color1.g, color2.g, interp);
			lerp.b = Mathf.Lerp(color1.b, color2.b, interp);
			_lightRef.color = lerp;

			if(up)
				_lightRef.GetComponent<Transform>().Rotate(interp*.2f, interp*.4f, interp*.4f);
			else
				_lightRef.GetComponent<Transform>().Rotate(-interp*.2f, -interp*.4f, -interp*.4f);
		}
	}
}
