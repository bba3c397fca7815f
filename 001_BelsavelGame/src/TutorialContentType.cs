using ProtoBuf;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
	/// <summary>
	/// Content kinds for a dialog's contentType, numbered from 0 in the order listed.
	/// </summary>
	public enum TutorialContentType
	{
		TutorialContentTypeImageDisplay,
		TutorialContentTypeImageSequence,
		TutorialContentTypeImageSlideshow,
		TutorialContentTypeVideo
	}
}
