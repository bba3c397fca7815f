using UnityEngine;

namespace Belsavel.Core 
{
	public static class Vector3Extensions 
	{
		/// <summary>A copy with y replaced; the caller's vector is unchanged.</summary>
		public static Vector3 SetY (this Vector3 v, float y) 
		{
			v.y = y;
			return v;
		}

		/// <summary>A copy with z replaced; the caller's vector is unchanged.</summary>
		public static Vector3 SetZ (this Vector3 v, float z) 
		{
			v.z = z;
			return v;
		}
	}
}
