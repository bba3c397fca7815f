using Belsavel.Core;
using UnityEngine;

namespace Belsavel.Tutorials.Actions
{
	/// <summary>
	/// A position, direction and distance given to a tutorial action by its message.
	/// </summary>
	public class TutorialActionPositionInfo : ITutorialActionInfo
	{
		public Vector3 Position { get; private set; }
		public Direction Direction { get; private set; }
		public float Distance { get; private set; }

		public TutorialActionPositionInfo(TutorialActionMessage message)
		{
			LoadFromMessage(message);
		}

		public void LoadFromMessage(TutorialActionMessage message)
		{
			var info = message.positionInfo;
			if (info == null)
			{
				return;
			}
			Position = new Vector3(info.xPosition, info.yPosition, info.zPosition);
			Direction = info.direction;
			Distance = info.distance;
		}
	}
}
