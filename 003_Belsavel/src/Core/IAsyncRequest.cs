using UnityEngine;

namespace Belsavel.Core
{
	/***
	* IAsyncRequest defines an interface for an Async Request.
	*/
	public interface IAsyncRequest
	{
		// Errors from the Async/network call go here
		string Error { get; }
		// returns progress of Async/network call
		float Progress { get; }
		// returns true if process finished
		bool IsFinished { get; }
	}
}
