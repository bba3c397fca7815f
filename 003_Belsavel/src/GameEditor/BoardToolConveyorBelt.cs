/*
 * Editor tool that lays out a conveyor belt of the selected type slot by slot as the user drags
 * across the board. Each touch-move on a slot that passes CanAddSlotToBelt appends a section, and
 * the first move creates the belt in the board's dictionary. On touch-up, a valid slot is appended
 * as the closing portal. Otherwise the last section is re-shaped, linking to the first section
 * when the belt closes into a loop. AddSection keeps neighbouring sections' shapes in step with
 * each new section.
 */
using System;
using Belsavel.Puzzle;
using UnityEngine;
using Belsavel.Core;
using Belsavel.Game;
using S8;

namespace Belsavel.GameEditor
{
	public class BoardToolConveyorBelt : IBoardTool
	{
		////////////////////////////////////////////////

		public ConveyorBeltType conveyorBeltType;
		
		////////////////////////////////////////////////

		public BoardToolConveyorBelt ()
		{
		}
		
		////////////////////////////////////////////////		
		
		public void TouchMovedOnSlot(EditorTileSlot slot, IPuzzleBoard board)
		{
			AppPuzzleBoard puzzleBoard = (AppPuzzleBoard)board;
			if (!CanAddSlotToBelt(slot, puzzleBoard))
				return;

			ConveyorBelt belt = null;
			puzzleBoard.conveyorBelts.TryGetValue(conveyorBeltType, out belt);
			if (belt == null)
			{
				belt = new ConveyorBelt ();
				puzzleBoard.conveyorBelts.Add (conveyorBeltType, belt);
			}

			// Both portal flags are true only for a belt's first section, which makes it the start
			// portal; later dragged sections are plain.
			AddSection (belt, slot, belt.sections.Count == 0, belt.sections.Count == 0);
		}

		public void TouchUpOnSlot(EditorTileSlot slot, IPuzzleBoard board)
		{
			AppPuzzleBoard puzzleBoard = (AppPuzzleBoard)board;
			ConveyorBelt belt = null;
			puzzleBoard.conveyorBelts.TryGetValue(conveyorBeltType, out belt);
			if (belt == null)
				return;

			if (CanAddSlotToBelt (slot, puzzleBoard))
			{
				// A new slot on release becomes a portal that is not the start, so it ends the
				// belt.
				AddSection (belt, slot, true, false);
			}
			else
			{
				// Belts created by this tool get a section in the same call, so sections[0] exists
				// for them.
				ConveyorBeltSection firstSection = belt.sections[0];
				ConveyorBeltSection lastSection = belt.sections[belt.sections.Count - 1];
				ConveyorBeltSection previousSection = null;
				ConveyorBeltSection nextSection = null;

				if (belt.sections.Count >= 2)
					previousSection = belt.sections[belt.sections.Count - 2];
				// With three or more sections and the two ends adjacent, for example four slots
				// walked around a 2x2 square, the last section takes the first as its next,
				// closing the loop.
				if (belt.sections.Count >= 3 && TileSlot.AreAdjacent (firstSection.message.x, firstSection.message.y, 
				                                                      lastSection.message.x, lastSection.message.y))
					nextSection = firstSection;

				lastSection.UpdateWithAdjacentSections (previousSection, nextSection);
			}
		}
		
		////////////////////////////////////////////////		

		private bool CanAddSlotToBelt(EditorTileSlot slot, AppPuzzleBoard puzzleBoard)
		{
			if (slot == null)
				return false;
			
			if (slot.SlotType != TileSlot.Type.Normal)
				return false;

			// slot shared by 2 belts
			foreach (ConveyorBelt belt in puzzleBoard.conveyorBelts.Values)
			{
				if (belt.ContainsSlot(slot))
					return false;	
			}

			ConveyorBelt currentBelt = null;
			puzzleBoard.conveyorBelts.TryGetValue(conveyorBeltType, out currentBelt);
			if ((currentBelt != null) && (!currentBelt.CanAddSlot(slot)))
				return false;
			
			return true;
		}
		
		private void AddSection(ConveyorBelt belt, EditorTileSlot slot, bool isPortal, bool isStartPortal)
		{
			ConveyorBeltSectionMessage message = new ConveyorBeltSectionMessage();
			message.x = slot.X;
			message.y = slot.Y;
			// Right is only a default; for every section after the first, it is replaced by the
			// direction from the previous section.
			message.direction = ConveyorBeltDirection.Right;
			
			ConveyorBeltSection section = ConveyorBeltSection.MakeSection(message, conveyorBeltType, slot.transform.position);
			ConveyorBeltSection previousSection = null;
			
			belt.sections.Add(section);

			if (belt.sections.Count >= 2)
			{
				previousSection = belt.sections[belt.sections.Count - 2];
				section.message.direction = section.DirectionFromPrevious(previousSection);			
				
				ConveyorBeltSection prevPrevSection = null;
				if (belt.sections.Count >= 3)
					prevPrevSection = belt.sections[belt.sections.Count - 3];
				// The previous section is re-shaped now that it has a successor, using the section
				// before it when there is one.
				previousSection.UpdateWithAdjacentSections(prevPrevSection, section);
			}

			section.SetupGameObjects(isPortal, isStartPortal);

			// Game objects are set up before the loop check, so a new last section next to the
			// first is re-shaped again to join them.
			if (belt.sections.Count >= 3 && TileSlot.AreAdjacent(section.message.x, section.message.y, belt.sections[0].message.x, belt.sections[0].message.y))
				section.UpdateWithAdjacentSections(previousSection, belt.sections[0]);
		}

		public bool UpdatesOnTouchUp()
		{
			return true;
		}
	}
}
