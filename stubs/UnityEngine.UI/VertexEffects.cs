// Stands in for the uGUI 4.6-5.1 vertex effects (BaseVertexEffect, Shadow) that the game's own text effects derive from.
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public abstract class BaseVertexEffect : UIBehaviour
	{
		Graphic m_Graphic;
		protected Graphic graphic { get { return m_Graphic ?? (m_Graphic = GetComponent<Graphic>()); } }

		protected override void OnEnable() { if (graphic != null) graphic.SetVerticesDirty(); }
		protected override void OnDisable() { if (graphic != null) graphic.SetVerticesDirty(); }

		public abstract void ModifyVertices(List<UIVertex> verts);
	}

	public class Shadow : BaseVertexEffect
	{
		[SerializeField] Color m_EffectColor = new Color(0f, 0f, 0f, 0.5f);
		[SerializeField] Vector2 m_EffectDistance = new Vector2(1f, -1f);
		public bool useGraphicAlpha = true;

		public Color effectColor { get { return m_EffectColor; } set { m_EffectColor = value; if (graphic != null) graphic.SetVerticesDirty(); } }
		public Vector2 effectDistance { get { return m_EffectDistance; } set { m_EffectDistance = value; if (graphic != null) graphic.SetVerticesDirty(); } }

		// Each vertex in [start, end) is kept on top as a copy at the end of the list, and the one in place becomes
		// the shadow: moved by (x, y) and given the shadow colour.
		protected void ApplyShadow(List<UIVertex> verts, Color32 color, int start, int end, float x, float y)
		{
			for (int i = start; i < end; i++)
			{
				UIVertex v = verts[i];
				verts.Add(v);
				Color32 c = color;
				if (useGraphicAlpha) c.a = (byte)(c.a * v.color.a / 255);
				v.position.x += x;
				v.position.y += y;
				v.color = c;
				verts[i] = v;
			}
		}

		public override void ModifyVertices(List<UIVertex> verts)
		{
			if (!IsActive()) return;
			ApplyShadow(verts, effectColor, 0, verts.Count, effectDistance.x, effectDistance.y);
		}
	}
}
