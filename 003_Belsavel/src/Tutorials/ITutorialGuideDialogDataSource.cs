/*
 * Guide dialog content: a character image name, dialog text, and the bubble's offset, direction
 * and anchor.
 */
using Belsavel.Core;
using UnityEngine;

namespace Belsavel.Tutorials {
	public interface ITutorialGuideDialogDataSource {
		string CharacterImageName { get; }
		string DialogText { get; }
		Vector3 BubbleOffset { get; }
		Direction BubbleDirection { get; }
		Anchor BubbleAnchor { get; }
	}
}
