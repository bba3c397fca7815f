/*
 * Marks a text element as either a character or a sprite.
 */
using UnityEngine;

namespace TMPro
{
	public enum TMP_CharacterType { Character, Sprite };
}
