/*
 * Unity component that tags a scene object with a level id.
 */
using UnityEngine;


public class LevelNodePlaceholderIndex : MonoBehaviour
{
	public int levelId;
}
