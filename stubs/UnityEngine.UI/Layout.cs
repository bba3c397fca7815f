// Stands in for UnityEngine.UI layout and mask components: they keep their values, nothing is laid out.
namespace UnityEngine.UI
{
	public class LayoutElement : EventSystems.UIBehaviour
	{
		public float minWidth { get; set; } = -1f;
		public float minHeight { get; set; } = -1f;
		public float preferredWidth { get; set; } = -1f;
		public float preferredHeight { get; set; } = -1f;
	}

	public abstract class LayoutGroup : EventSystems.UIBehaviour { }

	public class GridLayoutGroup : LayoutGroup
	{
		public Vector2 cellSize { get; set; } = new Vector2(100f, 100f);
	}

	public class ContentSizeFitter : EventSystems.UIBehaviour { }

	public class Mask : EventSystems.UIBehaviour { }
}
