// Stands in for UnityEngine.UI graphics (Graphic, Image, RawImage, Text, GraphicRaycaster): values only, no renderer.
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	[RequireComponent(typeof(RectTransform))]
	[RequireComponent(typeof(CanvasRenderer))]
	public abstract class Graphic : UIBehaviour
	{
		[SerializeField] protected Color m_Color = Color.white;
		[SerializeField] protected Material m_Material;
		public bool raycastTarget = true;

		public Canvas canvas { get { return GetComponentInParent<Canvas>(); } }
		public CanvasRenderer canvasRenderer { get { return GetComponent<CanvasRenderer>() ?? gameObject.AddComponent<CanvasRenderer>(); } }
		public RectTransform rectTransform { get { return transform as RectTransform ?? GetComponent<RectTransform>(); } }
		public virtual Color color { get { return m_Color; } set { if (m_Color == value) return; m_Color = value; SetVerticesDirty(); } }
		/// <summary>
		/// With no material set this gives null, unlike Unity, which falls back to the graphic's
		/// default material.
		/// </summary>
		public virtual Material material { get { return m_Material; } set { m_Material = value; } }

		// No renderer: there is no mesh to rebuild.
		public virtual void SetVerticesDirty() { }
	}

	public abstract class MaskableGraphic : Graphic
	{
		public bool maskable = true;
	}

	public class Image : MaskableGraphic, ICanvasRaycastFilter
	{
		public enum Type { Simple, Sliced, Tiled, Filled }

		[SerializeField] Sprite m_Sprite;
		[SerializeField] Type m_Type;

		public Sprite sprite { get { return m_Sprite; } set { if (m_Sprite == value) return; m_Sprite = value; SetVerticesDirty(); } }
		public Type type { get { return m_Type; } set { m_Type = value; } }
		public float preferredWidth { get { return sprite != null ? sprite.rect.width : 0f; } }
		public float preferredHeight { get { return sprite != null ? sprite.rect.height : 0f; } }
		public virtual bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera) { return true; }
	}

	public class RawImage : MaskableGraphic
	{
		[SerializeField] Texture m_Texture;
		[SerializeField] Rect m_UVRect = new Rect(0f, 0f, 1f, 1f);
		public Texture texture { get { return m_Texture; } set { m_Texture = value; SetVerticesDirty(); } }
		public Rect uvRect { get { return m_UVRect; } set { m_UVRect = value; SetVerticesDirty(); } }
	}

	public class Text : MaskableGraphic
	{
		[SerializeField] protected string m_Text = string.Empty;
		TextGenerator m_Generator;

		public virtual string text
		{
			get { return m_Text; }
			set { value = value ?? string.Empty; if (m_Text == value) return; m_Text = value; SetVerticesDirty(); }
		}
		public TextAnchor alignment { get; set; }
		public int fontSize { get; set; } = 14;
		public bool resizeTextForBestFit { get; set; }
		public int resizeTextMaxSize { get; set; } = 40;
		public TextGenerator cachedTextGenerator { get { return m_Generator ?? (m_Generator = new TextGenerator()); } }
	}

	// Finds the graphics under a screen point by their rectangles; the last drawn lies on top.
	[RequireComponent(typeof(Canvas))]
	public class GraphicRaycaster : BaseRaycaster
	{
		/// <summary>
		/// This is the canvas's world camera in any render mode; Unity gives null for a
		/// screen-space overlay canvas and falls back to the main camera when a world-space canvas
		/// has none.
		/// </summary>
		public override Camera eventCamera { get { var c = GetComponent<Canvas>(); return c != null ? c.worldCamera : null; } }

		public override void Raycast(PointerEventData eventData, List<RaycastResult> resultAppendList)
		{
			var canvas = GetComponent<Canvas>();
			if (canvas == null) return;
			var graphics = GetComponentsInChildren<Graphic>();
			for (int i = 0; i < graphics.Length; i++)
			{
				var g = graphics[i];
				if (!g.raycastTarget || !g.IsActive() || g.canvas != canvas) continue;
				if (!RectTransformUtility.RectangleContainsScreenPoint(g.rectTransform, eventData.position, eventCamera)) continue;
				if (!PassesFilters(g.transform, eventData.position)) continue;
				// Depth is the graphic's child-order index; Unity takes the canvas renderer's
				// depth and sorts hits topmost first.
				resultAppendList.Add(new RaycastResult { gameObject = g.gameObject, module = this, depth = i, sortingOrder = canvas.sortingOrder, screenPosition = eventData.position });
			}
		}

		// Canvas groups that stop raycasts, and raycast filters, on the graphic or above it.
		bool PassesFilters(Transform t, Vector2 position)
		{
			bool groupsCount = true;
			for (; t != null; t = t.parent)
			{
				foreach (var c in t.GetComponents<Component>())
				{
					var b = c as Behaviour;
					if (b != null && !b.isActiveAndEnabled) continue;
					var group = c as CanvasGroup;
					if (group != null && groupsCount)
					{
						if (!group.blocksRaycasts) return false;
						if (group.ignoreParentGroups) groupsCount = false;
					}
					var filter = c as ICanvasRaycastFilter;
					if (filter != null && !filter.IsRaycastLocationValid(position, eventCamera)) return false;
				}
				if (t.GetComponent<Canvas>() != null && t.GetComponent<Canvas>().isRootCanvas) break;
			}
			return true;
		}
	}
}
