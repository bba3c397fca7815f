/*
 * Changes the spacing between the characters of a Text by shifting each glyph quad sideways, one
 * line at a time, after splitting the string on newlines. The step grows with font size. A
 * per-line shift based on the alignment keeps centred and right-aligned lines in place.
 */
using System.Collections.Generic;

namespace UnityEngine.UI
{
	/// <summary>
	/// Letter spacing effect.
	/// </summary>
	[AddComponentMenu("UI/Effects/Letter Spacing", 14)]
	public class LetterSpacing : BaseVertexEffect
	{

		[SerializeField]
		private float m_spacing;

		protected LetterSpacing ()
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

		public override void ModifyVertices (List<UIVertex> verts)
		{
			if (!IsActive ())
				return;
			
			var text = GetComponent<Text> ();

			if (text == null) {
				Debug.LogWarning ("LetterSpacing: Missing Text component");
				return;
			}
			string[] lines = text.text.Split ('\n');

			Vector3 pos;
			// Spacing is measured in hundredths of the font size: spacing 10 at font size 20 moves
			// each following character 2 units.
			float letterOffset = spacing * (float)text.fontSize / 100;
			float alignmentFactor = 0;

			int glyphIdx = 0;

			switch (text.alignment) {
			case TextAnchor.LowerLeft:
			case TextAnchor.MiddleLeft:
			case TextAnchor.UpperLeft:
				alignmentFactor = 0f;
				break;
			case TextAnchor.LowerCenter:
			case TextAnchor.MiddleCenter:
			case TextAnchor.UpperCenter:
				alignmentFactor = 0.5f;
				break;
			case TextAnchor.LowerRight:
			case TextAnchor.MiddleRight:
			case TextAnchor.UpperRight:
				alignmentFactor = 1f;
				break;
			}

			for (int lineIdx = 0; lineIdx < lines.Length; lineIdx++) {
				string line = lines [lineIdx];
				// For a centred five-character line with a step of 2 this is 4, so the characters
				// move by -4, -2, 0, 2 and 4 and stay centred.
				float lineOffset = (line.Length - 1) * letterOffset * alignmentFactor;

				for (int charIdx = 0; charIdx < line.Length; charIdx++) {

					int idx1 = glyphIdx * 4;
					int idx2 = glyphIdx * 4 + 1;
					int idx3 = glyphIdx * 4 + 2;
					int idx4 = glyphIdx * 4 + 3;

					// Stops when the list has no full quad left for this glyph.
					if (idx4 > verts.Count - 1) {
						return;
					}

					UIVertex v1 = verts [idx1];
					UIVertex v2 = verts [idx2];
					UIVertex v3 = verts [idx3];
					UIVertex v4 = verts [idx4];

					pos = Vector3.right * (letterOffset * charIdx - lineOffset);
					v1.position += pos;
					v2.position += pos;
					v3.position += pos;
					v4.position += pos;

					verts [idx1] = v1;
					verts [idx2] = v2;
					verts [idx3] = v3;
					verts [idx4] = v4;

					glyphIdx += 1;
				}
				// Skips the quad of the newline character that Split removed.
				glyphIdx += 1;
			}

		}
	}
}
