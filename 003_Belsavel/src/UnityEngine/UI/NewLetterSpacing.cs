/*
 * Lays out each line of a Text again from the generator's own line and character data, placing
 * glyph quads side by side with a fixed extra gap. The number of characters on each line comes
 * from consecutive line start indices, and the last line ends at the visible character count. Each
 * line restarts its cursor at x = 0.
 */
using System.Collections.Generic;

namespace UnityEngine.UI
{
	/// <summary>
	/// Letter spacing effect.
	/// </summary>
	public class NewLetterSpacing : BaseVertexEffect
	{

		[SerializeField]
		private float m_spacing;

		protected NewLetterSpacing ()
		{}
		public float spacing { 
			get { return m_spacing; } 
			set {
				if (m_spacing == value)
					return;
				m_spacing = value;
				if (graphic != null)
					graphic.SetVerticesDirty ();
			}
		}

		/// <summary>
		/// Adds up the charWidth of lineLength characters, starting at the line's first character
		/// index.
		/// </summary>
		private float CalculateTextLineWidth(UILineInfo line, int lineLength, UICharInfo[] charInfo) {
			float x = 0;
			for (int i = line.startCharIdx, j = line.startCharIdx + lineLength; i < j; i++) {
				x += charInfo [i].charWidth;
			}
			return x;
		}

		public override void ModifyVertices (List<UIVertex> verts)
		{
			if (!IsActive ())
				return;
			
			var text = GetComponent<Text> ();

			if (text == null) {
				Debug.LogWarning ("LetterSpacing: Missing Text component");
				return;
			}
			UILineInfo[] lines = text.cachedTextGenerator.GetLinesArray();
			UICharInfo[] chars = text.cachedTextGenerator.GetCharactersArray();

			int glyphIdx = 0;

			switch (text.alignment) {
			case TextAnchor.LowerLeft:
			case TextAnchor.MiddleLeft:
			case TextAnchor.UpperLeft:
				break;
			case TextAnchor.LowerCenter:
			case TextAnchor.MiddleCenter:
			case TextAnchor.UpperCenter:
				break;
			case TextAnchor.LowerRight:
			case TextAnchor.MiddleRight:
			case TextAnchor.UpperRight:
				break;
			}
			int textLen = text.text.Length;
			int visibleLen = text.cachedTextGenerator.characterCountVisible;
			// When some text is hidden, one character past the visible count is included.
			int charLen = visibleLen >= textLen ? textLen : visibleLen + 1;
			int prevEndIdx = 0;
			for (int lineIdx = 1; lineIdx <= lines.Length; lineIdx++) {
				int lineStart = 0;
				if (lineIdx < lines.Length) {
					// The previous line's count is the gap between its start and this line's
					// start. For ab, newline, cd the starts are 0 and 3, so the first line gets 3
					// characters, the newline included.
					lineStart = lines [lineIdx].startCharIdx - prevEndIdx;
					prevEndIdx = lines [lineIdx].startCharIdx;
				} else {
					lineStart = charLen - lines [lineIdx - 1].startCharIdx;
				}
				float cursorX = 0;
				for (int charIdx = 0; charIdx < lineStart; charIdx++) {
					
					int idx1 = glyphIdx * 4;
					int idx2 = glyphIdx * 4 + 1;
					int idx3 = glyphIdx * 4 + 2;
					int idx4 = glyphIdx * 4 + 3;

					UIVertex v1 = verts [idx1];
					UIVertex v2 = verts [idx2];
					UIVertex v3 = verts [idx3];
					UIVertex v4 = verts [idx4];


					float charWidth = chars [glyphIdx].charWidth;
					float v1x = cursorX;
					float v2x = v1x + charWidth;
					// Edges are written absolutely: widths 10 and 12 with spacing 3 put the first
					// quad at 0 to 10 and the second at 13 to 25. v1 and v4 take the left edge, v2
					// and v3 the right.
					cursorX += charWidth + spacing;
					v1.position.x = v1x;
					v2.position.x = v2x;
					v3.position.x = v2x;
					v4.position.x = v1x;

					verts [idx1] = v1;
					verts [idx2] = v2;
					verts [idx3] = v3;
					verts [idx4] = v4;

					glyphIdx += 1;
				}
			}
		}
	}
}
