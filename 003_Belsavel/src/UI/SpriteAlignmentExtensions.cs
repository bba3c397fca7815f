/*
 * Classifies Unity's SpriteAlignment values by edge or axis centering, each test matching three of
 * the nine fixed anchors. Every fixed anchor passes exactly one horizontal test (left, centered X,
 * right) and exactly one vertical test (top, centered Y, bottom); Center passes both centered
 * tests, and Custom passes none.
 */
using UnityEngine;

namespace Belsavel.UI
{
	public static class SpriteAlignmentExtensions
	{
		public static bool IsTopAligned(this SpriteAlignment alignment)
		{
			return
				alignment == SpriteAlignment.TopCenter ||
				alignment == SpriteAlignment.TopLeft ||
				alignment == SpriteAlignment.TopRight;
		}
		
		public static bool IsRightAligned(this SpriteAlignment alignment)
		{
			return
				alignment == SpriteAlignment.BottomRight ||
				alignment == SpriteAlignment.RightCenter ||
				alignment == SpriteAlignment.TopRight;
		}
	
		public static bool IsBottomAligned(this SpriteAlignment alignment)
		{
			return
				alignment == SpriteAlignment.BottomLeft ||
				alignment == SpriteAlignment.BottomCenter ||
				alignment == SpriteAlignment.BottomRight;
		}
		
		public static bool IsLeftAligned(this SpriteAlignment alignment)
		{
			return
				alignment == SpriteAlignment.BottomLeft ||
				alignment == SpriteAlignment.LeftCenter ||
				alignment == SpriteAlignment.TopLeft;
		}
		
		/// <summary>
		/// Centered X means touching neither left nor right, so the top and bottom centers count as
		/// well.
		/// </summary>
		public static bool IsCenteredX(this SpriteAlignment alignment)
		{
			return
				alignment == SpriteAlignment.TopCenter ||
				alignment == SpriteAlignment.Center ||
				alignment == SpriteAlignment.BottomCenter;
		}
		
		public static bool IsCenteredY(this SpriteAlignment alignment)
		{
			return
				alignment == SpriteAlignment.LeftCenter ||
				alignment == SpriteAlignment.Center ||
				alignment == SpriteAlignment.RightCenter;
		}
	}
}
