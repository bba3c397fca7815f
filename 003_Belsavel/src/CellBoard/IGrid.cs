using System.Collections.Generic;
using UnityEngine;
using Belsavel.Core;

namespace Belsavel.CellBoard
{
/// <summary>
/// A slot grid that items are placed on, bounded by one rectangle with valid sub-rectangles.
/// </summary>
public interface IGrid
{
    float SlotSize { get;}
    void SetParent(Transform parent);
    /// <summary>
    /// Slots outside the valid rectangles but inside the bounding rectangle are treated as invalid.
    /// </summary>
    void SetupWithBoundingRects(IntRect boundingRect, List<IntRect> validRects);
    /// <summary>
    /// Grows the grid to cover the given rectangle, as when an expansion opens new ground.
    /// </summary>
    void ExpandWithBoundingRect(IntRect rect);
    /// <summary>
    /// Marks the slots covered by the object as occupied; pair each call with
    /// ObjectRemovedFromGrid.
    /// </summary>
    void ObjectPlacedOnGrid(IGridObject gridObject);
    void ObjectRemovedFromGrid(IGridObject gridObject);

    //get the vector that the object should be placed at
    Vector3 GetObjectPositionInGrid(IGridObject gridObject);

    //get all the slot indices that the object occupies 
    List<IGridSlot> GetSlotsOccupiedByObject(IGridObject gridObject);

    //get the index at a position in the grid
    IGridSlot GetSlotAtPosition(IntVector2 position);

    bool IsObjectPlacementValid(IGridObject gridObject);
 }

/// <summary>
/// One cell of the grid, which holds at most one object.
/// </summary>
public interface IGridSlot{

    bool ContainsObject { get;} 
    bool IsValid { get;} 
    Vector3 TransformPosition { get; }
    IGridObject ObjectInSlot { set; get; }
    
    void Highlight(Color color); 
    void Unhighlight();
}

/// <summary>
/// Anything placed on the grid: its origin slot, its size in slots and its rotation.
/// </summary>
public interface IGridObject{
    IntVector2 GridPosition {get;} 
    IntVector2 Size {get;}
    int GridRotation {get;}
}

/// <summary>
/// Draws the grid slots; slots are addressed by x and y within the size set by SetDimension.
/// </summary>
public interface IGridSlotView{
    bool IsEmpty();
    void SetValid(bool valid, int x, int y);
    void HighlightSlot(Color color, int x, int y);
    void UnhighlightSlot(int x, int y);
    Vector3 SlotTransformPosition(int x, int y);
    void SetDimension(int dimX, int dimY);
    void ClearSlots();
}
}
