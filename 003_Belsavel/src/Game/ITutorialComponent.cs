/*
 * A tutorial component is set up from a message, parent object, action type and puzzle board, and
 * later cleaned up; spotlight filters chosen by highlight type test x,y cells.
 */
using UnityEngine;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game 
{
	public interface ITutorialComponent
	{
		void Setup(ProtobufMessage message_, GameObject parentGameObject, TutorialActionType actionType, AppPuzzleBoard board);
		void CleanUp();
	}

	public interface ITutorialSpotlightProvider {
		ITutorialSpotlightFilter SpotlightFilterForType(TutorialHighlightType highlightType);
	}

	public interface ITutorialSpotlightFilter {
		bool IsInSpotlight(int x, int y);
	}

}
