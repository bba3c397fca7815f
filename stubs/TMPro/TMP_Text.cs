// Stands in for TextMesh Pro (TMPro) text, input and dropdown components: text kept as data, one blank quad per visible character.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace TMPro
{
	public struct TMP_CharacterInfo
	{
		public bool isVisible;
		public int materialReferenceIndex;
		public int vertexIndex;
		public Vector3 topLeft;
		public Vector3 topRight;
	}

	public struct TMP_MeshInfo
	{
		public Mesh mesh;
		public Vector3[] vertices;
	}

	public class TMP_TextInfo
	{
		public int characterCount;
		public TMP_CharacterInfo[] characterInfo = new TMP_CharacterInfo[0];
		public TMP_MeshInfo[] meshInfo = new TMP_MeshInfo[0];
	}

	public abstract class TMP_Text : MaskableGraphic
	{
		const float Advance = 10f, LineHeight = 20f;

		[SerializeField] protected string m_text = string.Empty;
		readonly TMP_TextInfo m_TextInfo = new TMP_TextInfo();
		protected UIVertex[] m_UIVertices = new UIVertex[0];
		bool m_Dirty = true;

		public string text { get { return m_text; } set { m_text = value ?? string.Empty; m_Dirty = true; SetVerticesDirty(); } }
		public int maxVisibleCharacters { get; set; } = 99999;
		public TMP_TextInfo textInfo { get { if (m_Dirty) ForceMeshUpdate(); return m_TextInfo; } }

		// Lays the characters out on a fixed grid, one quad (4 vertices) per visible character.
		public void ForceMeshUpdate()
		{
			m_Dirty = false;
			int count = m_text.Length, visible = 0;
			var chars = new TMP_CharacterInfo[count];
			float x = 0f, y = 0f;
			for (int i = 0; i < count; i++)
			{
				char c = m_text[i];
				chars[i].topLeft = new Vector3(x, y, 0f);
				chars[i].topRight = new Vector3(x + Advance, y, 0f);
				chars[i].isVisible = !char.IsWhiteSpace(c);
				if (chars[i].isVisible) chars[i].vertexIndex = 4 * visible++;
				// Each character advances a fixed 10 units and only '\n' starts a new line, 20
				// units lower, so "ab\nc" puts c at (0, -20); TextMesh Pro uses the font's metrics
				// and can word-wrap.
				if (c == '\n') { x = 0f; y -= LineHeight; } else x += Advance;
			}
			var vertices = new Vector3[4 * visible];
			m_UIVertices = new UIVertex[4 * visible];
			foreach (var ci in chars)
			{
				if (!ci.isVisible) continue;
				var tl = ci.topLeft;
				var quad = new[] { tl + new Vector3(0f, -LineHeight, 0f), tl, ci.topRight, ci.topRight + new Vector3(0f, -LineHeight, 0f) };
				for (int k = 0; k < 4; k++) { vertices[ci.vertexIndex + k] = quad[k]; m_UIVertices[ci.vertexIndex + k].position = quad[k]; }
			}
			Mesh mesh = m_TextInfo.meshInfo.Length > 0 && m_TextInfo.meshInfo[0].mesh != null ? m_TextInfo.meshInfo[0].mesh : new Mesh();
			m_TextInfo.characterCount = count;
			m_TextInfo.characterInfo = chars;
			m_TextInfo.meshInfo = new[] { new TMP_MeshInfo { mesh = mesh, vertices = vertices } };
		}

		// No renderer: the geometry is kept as given.
		public void UpdateGeometry(Mesh mesh, int index) { }
	}

	public class TextMeshPro : TMP_Text { }

	public class TextMeshProUGUI : TMP_Text
	{
		/// <summary>
		/// Unlike TextMesh Pro's mesh, which is a Mesh, this returns the UIVertex array; reading
		/// textInfo first rebuilds it if the text has changed.
		/// </summary>
		public UIVertex[] mesh { get { var info = textInfo; return m_UIVertices; } }
	}

	public class TMP_InputField : Selectable
	{
		[SerializeField] string m_Text = string.Empty;
		public string text { get { return m_Text; } set { m_Text = value ?? string.Empty; } }
	}

	public class TMP_Dropdown : Selectable
	{
		public class OptionData
		{
			public OptionData(string text) { this.text = text; }
			public string text { get; set; }
		}

		[Serializable]
		public class DropdownEvent : UnityEvent<int> { }

		List<OptionData> m_Options = new List<OptionData>();
		int m_Value;

		public List<OptionData> options { get { return m_Options; } set { m_Options = value ?? new List<OptionData>(); } }
		public DropdownEvent onValueChanged { get; set; } = new DropdownEvent();

		public int value
		{
			get { return m_Value; }
			set
			{
				int v = Mathf.Clamp(value, 0, Math.Max(0, m_Options.Count - 1));
				if (v == m_Value) return;
				m_Value = v;
				onValueChanged.Invoke(v);
			}
		}
	}
}
