using ProtoBuf;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
	/// <summary>
	/// Lists the kinds of tutorial component; None is 0 and the others follow from 1.
	/// </summary>
	public enum TutorialComponentType
	{
		None,
		Arrow,
		Tooltip,
		Dialog,
		Spotlight,
		HighlightSlotsOfType
	}
}
