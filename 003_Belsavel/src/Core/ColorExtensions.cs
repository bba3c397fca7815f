/*
 * Returns a copy of a colour with only its alpha replaced.
 */
using UnityEngine;

namespace Belsavel.Core {
	public static class ColorExtensions {
		public static Color WithAlpha(this Color c, float a) {
			c.a = a;
			return c;
		}
	}
}
