/*
 * Sets GUI.matrix to a non-uniform scale so OnGUI layouts authored at a reference resolution
 * stretch to fill the current screen.
 */
using UnityEngine;

namespace Belsavel.Core
{
    public class GUIUtils
    {
		public static void ScaleGUIMatrixWithReferenceResolution(Vector2 referenceResolution) {
			float rx = Screen.width / referenceResolution.x;
			float ry = Screen.height / referenceResolution.y;
			GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(rx, ry, 1f));
		}
    }
}
