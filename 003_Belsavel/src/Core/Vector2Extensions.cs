/*
 * Returns the vector with x and y swapped; the caller's Vector2 is unchanged because it is passed
 * by value.
 */
using UnityEngine;

namespace Belsavel.Core 
{
	public static class Vector2Extensions 
	{
  		public static Vector2 FlipXY (this Vector2 v) 
  		{
			float flipped = v.x;
			v.x = v.y;
			v.y = flipped;
			return v;
		}
	}
}
