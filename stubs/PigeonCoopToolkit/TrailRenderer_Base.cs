// Stands in for PigeonCoopToolkit Better Trails: a trail component that only keeps whether it emits.
namespace PigeonCoopToolkit.Effects.Trails
{
	public abstract class TrailRenderer_Base : UnityEngine.MonoBehaviour
	{
		public bool Emit = true;
	}
}
