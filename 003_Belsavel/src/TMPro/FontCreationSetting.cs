/*
 * Serializable struct of font creation settings. As a value type it is copied on assignment.
 * Renaming a field changes its serialized key, so stored values no longer load into it.
 */
using System;
using UnityEngine;

namespace TMPro
{
	[System.Serializable]
	public struct FontCreationSetting
	{
		public string fontSourcePath;
		public int fontSizingMode;
		public int fontSize;
		public int fontPadding;
		public int fontPackingMode;
		public int fontAtlasWidth;
		public int fontAtlasHeight;
		public int fontCharacterSet;
		public int fontStyle;
		public float fontStlyeModifier;
		public int fontRenderMode;
		public bool fontKerning;
	}
}
