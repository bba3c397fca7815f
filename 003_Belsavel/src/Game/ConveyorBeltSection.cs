/*
 * Builds and orients the piece of a conveyor belt on one board slot. MakeSection creates the
 * GameObject and attaches a section holding a new message built from the given one.
 * SetupGameObjects then loads either the section or the portal prefab. UpdateWithAdjacentSections
 * works out the direction from the grid coordinates of the neighbouring sections. The prefab
 * arrives through a callback, so UpdateRotation runs both when the direction is set and when the
 * visual appears, and the rotation is right whichever happens last.
 */
using UnityEngine;
using Belsavel.Core;

namespace Belsavel.Game
{
	/// <summary>
	/// One piece of a conveyor belt on a slot: straight, corner, or a portal at an open end. Its
	/// direction is the way tiles leave it (corners name the way in, then the way out).
	/// </summary>
	public class ConveyorBeltSection : MonoBehaviour
	{
		public const string SECTION_PREFAB_NAME = "ConveyorBeltSection";
		public const string PORTAL_PREFAB_NAME = "ConveyorBeltPortal";

		public ConveyorBeltSectionMessage message;
		public ConveyorBeltType conveyorBeltType;
		public bool isPortal;
		public bool isStartPortal;

		GameObject _visual;

		public static ConveyorBeltSection MakeSection(ConveyorBeltSectionMessage message, ConveyorBeltType conveyorBeltType, Vector3 position)
		{
			GameObject sectionObject = new GameObject("ConveyorBeltSection (" + message.x + "," + message.y + ")");
			sectionObject.transform.position = position;
			ConveyorBeltSection section = sectionObject.AddComponent<ConveyorBeltSection>();
			// Because the message is a new instance, the direction that UpdateWithAdjacentSections
			// writes later changes only this section's copy.
			section.message = new ConveyorBeltSectionMessage(message);
			section.conveyorBeltType = conveyorBeltType;
			return section;
		}

		public void SetupGameObjects(bool isPortal, bool isStartPortal)
		{
			this.isPortal = isPortal;
			this.isStartPortal = isStartPortal;
			// Any earlier visual is destroyed before loading, so calling this again, for example
			// to turn an end section into a portal, leaves only one visual on the object.
			if (_visual != null)
			{
				Destroy(_visual);
				_visual = null;
			}
			PrefabLoader.InstantiateOnObject(gameObject, isPortal ? PORTAL_PREFAB_NAME : SECTION_PREFAB_NAME, delegate(GameObject loadedObject) {
				// If the direction was set before the load finished, UpdateRotation returned early
				// for lack of a visual, so the rotation is applied here.
				_visual = loadedObject;
				UpdateRotation();
			});
		}

		/// <summary>
		/// The direction from the previous section into this one.
		/// </summary>
		public ConveyorBeltDirection DirectionFromPrevious(ConveyorBeltSection previous)
		{
			return DirectionBetween(previous.message.x, previous.message.y, message.x, message.y);
		}

		/// <summary>
		/// x is checked before y, so a diagonal step reports Right or Left. A smaller y counts as
		/// Up: from (2,5) to (2,4) gives Up. The same position gives None.
		/// </summary>
		static ConveyorBeltDirection DirectionBetween(int fromX, int fromY, int toX, int toY)
		{
			if (toX > fromX)
			{
				return ConveyorBeltDirection.Right;
			}
			if (toX < fromX)
			{
				return ConveyorBeltDirection.Left;
			}
			if (toY < fromY)
			{
				return ConveyorBeltDirection.Up;
			}
			if (toY > fromY)
			{
				return ConveyorBeltDirection.Down;
			}
			return ConveyorBeltDirection.None;
		}

		/// <summary>
		/// Shapes this section from its neighbours: straight when in and out agree, a corner
		/// otherwise. A missing neighbour keeps the other side's direction.
		/// </summary>
		public void UpdateWithAdjacentSections(ConveyorBeltSection previous, ConveyorBeltSection next)
		{
			ConveyorBeltDirection incoming = previous == null ? ConveyorBeltDirection.None : DirectionFromPrevious(previous);
			ConveyorBeltDirection outgoing = next == null ? ConveyorBeltDirection.None : DirectionBetween(message.x, message.y, next.message.x, next.message.y);
			// The first section has no previous, so it takes its outgoing direction, and the last
			// section takes its incoming one. A section with neither neighbour stays None.
			if (incoming == ConveyorBeltDirection.None)
			{
				incoming = outgoing;
			}
			if (outgoing == ConveyorBeltDirection.None)
			{
				outgoing = incoming;
			}
			// Example: previous at (1,1), this at (2,1), next at (2,0) gives incoming Right and
			// outgoing Up, so the direction is RightUp.
			message.direction = incoming == outgoing ? incoming : Corner(incoming, outgoing);
			UpdateRotation();
		}

		static ConveyorBeltDirection Corner(ConveyorBeltDirection incoming, ConveyorBeltDirection outgoing)
		{
			// The incoming direction picks the pair of corners. The outgoing direction picks
			// within it: only the tested value gives the first corner, and anything else gives the
			// second. A None incoming returns outgoing unchanged.
			switch (incoming)
			{
			case ConveyorBeltDirection.Up:
				return outgoing == ConveyorBeltDirection.Right ? ConveyorBeltDirection.UpRight : ConveyorBeltDirection.UpLeft;
			case ConveyorBeltDirection.Down:
				return outgoing == ConveyorBeltDirection.Right ? ConveyorBeltDirection.DownRight : ConveyorBeltDirection.DownLeft;
			case ConveyorBeltDirection.Left:
				return outgoing == ConveyorBeltDirection.Up ? ConveyorBeltDirection.LeftUp : ConveyorBeltDirection.LeftDown;
			case ConveyorBeltDirection.Right:
				return outgoing == ConveyorBeltDirection.Up ? ConveyorBeltDirection.RightUp : ConveyorBeltDirection.RightDown;
			}
			return outgoing;
		}

		void UpdateRotation()
		{
			if (_visual == null)
			{
				return;
			}
			// The angle about z follows the way tiles leave. The Up group is 90, the Left group
			// 180 and the Down group 270. Right, UpRight, DownRight and None keep 0.
			float angle = 0f;
			switch (message.direction)
			{
			case ConveyorBeltDirection.Up: case ConveyorBeltDirection.LeftUp: case ConveyorBeltDirection.RightUp: angle = 90f; break;
			case ConveyorBeltDirection.Left: case ConveyorBeltDirection.UpLeft: case ConveyorBeltDirection.DownLeft: angle = 180f; break;
			case ConveyorBeltDirection.Down: case ConveyorBeltDirection.LeftDown: case ConveyorBeltDirection.RightDown: angle = 270f; break;
			}
			_visual.transform.localRotation = Quaternion.Euler(0f, 0f, angle);
		}
	}
}
