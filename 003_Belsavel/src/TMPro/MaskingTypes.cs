/*
 * Serializable masking kind and offset mode enums with explicit values, so stored ints keep their
 * meaning.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.CoroutineTween;

namespace TMPro
{
	[Serializable]
	public enum MaskingTypes
	{
		MaskOff = 0,
		MaskHard = 1,
		MaskSoft = 2,
	}
	
	[Serializable]
	public enum MaskingOffsetMode
	{
		Percentage = 0,
		Pixel = 1,
	}	
}
