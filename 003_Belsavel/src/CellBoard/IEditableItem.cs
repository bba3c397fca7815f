using Belsavel.Core;
using Belsavel.Core.MeshMerge;
using Belsavel.Expansion;
using UnityEngine;

namespace Belsavel.CellBoard 
{
/// <summary>
/// An item the player can move, rotate, store or sell while editing the board.
/// </summary>
public interface IEditableItem
{
	Transform ObjectTransform { get; }
	int ItemId { get; }

	bool CanStoreEditableItem();
	/// <summary>
	/// Call only after CanStoreEditableItem returns true; returns whether the item was stored.
	/// </summary>
	bool StoreEditableItem();

	bool CanRotateEditableItem();
	/// <summary>
	/// Each call turns the item a quarter turn, so four calls bring it back.
	/// </summary>
	void RotateEditableItem(); //Rotate 90 degrees
	
	bool CanSellEditableItem();
	/// <summary>
	/// Call only after CanSellEditableItem returns true.
	/// </summary>
	void SellEditableItem();

	bool IsItemPlacementValid();
	bool IsPlacedInWorld();
	bool AddItem();
	void RemoveItem();
	bool IsItemRemoved();
	
	/* commits the item to its current position */
	bool CommitPosition();
	
	/* resets the item to the position it should be in */
	void ResetPosition(); 
	
	/// <summary>
	/// Controller for the merged meshes of this item.
	/// </summary>
	MeshMergeController MeshMergeController{get;}

}
}
