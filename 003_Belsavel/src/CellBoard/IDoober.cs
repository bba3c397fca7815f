using UnityEngine;

using Belsavel.Core.Protobuf;

namespace Belsavel.CellBoard{
/**
 * @file
 * @brief IDoober defines just how object should be collected.
 */
public interface IDoober {
	/// <summary>
	/// The controller that owns this doober; collection goes through it.
	/// </summary>
	DooberController Controller{get;set;}
	bool IsVisible {get;set;}
	
	/// <summary>
	/// Delay before collection runs; the unit is not fixed by this interface.
	/// </summary>
	float CollectionDelay {get;set;}
	
	/**
	 * @brief Highlights the Doober.
	 */
	void Highlight(bool highlight);
	
	/**
	 * @brief Call to collect the Doober.  Every subclass of Doober must handle
	 * the DooberManager.InformDoobCollected call before calling Destroy on itself.
	 */
	void OnCollect();
	
	/**
	 * @brief Called when the doober should disappear from the board altogether.
	 */
	 void Clear();
}
}
