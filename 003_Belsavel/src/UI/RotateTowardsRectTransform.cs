/*
 * Each frame, turns this object about the Z axis so that its side chosen as forward points at the
 * target RectTransform; nothing happens while no target is set.
 */
#region using
using UnityEngine;
using Belsavel.Core;
#endregion

namespace Belsavel.UI
{
	public class RotateTowardsRectTransform : MonoBehaviour {
		[SerializeField] private RectTransform _target;
		[SerializeField] private Direction _forward = Direction.Right;

		public RectTransform Target
		{
			get
			{
				return _target;
			}
			set
			{
				_target = value;
			}
		}
		private void Update() {
			if(Target!=null) {
				Vector3 dir = Target.position - this.transform.position;
				// Atan2 measures the direction from the +X axis, so a target straight above gives
				// 90 degrees.
				float angle = Mathf.Atan2(dir.y, dir.x) * Mathf.Rad2Deg;
				// The offsets rotate a forward side other than Right onto that direction, so Right
				// needs none.
				switch(_forward)
				{
					case Direction.Down: angle += 90f; break;
					case Direction.Up: angle -= 90f; break;
					case Direction.Left: angle += 180f; break;
				}
				this.transform.rotation = Quaternion.AngleAxis(angle, Vector3.forward);
			}
		}
	}
}
