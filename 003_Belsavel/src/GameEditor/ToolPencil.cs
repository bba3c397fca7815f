/*
 * Pencil tool that passes editor slot touches to whichever IBoardTool brush is loaded. It fetches
 * the board from the EditorBoardController singleton on every call. With no brush set, touches are
 * ignored.
 */
using System;
using UnityEngine;
using Belsavel.Core;
using Belsavel.Game;
using Belsavel.Puzzle;

namespace Belsavel.GameEditor {
	[Serializable]
	public class ToolPencil : ITool {

		public IBoardTool boardTool;
		public LevelEditorUIController editorUIController;
		
		/// <summary>
		/// boardTool starts as null until SetupWithBoardTool or SetupWithTileSlot sets it.
		/// </summary>
		public ToolPencil()
		{
		}
		
		public void Reset()
		{
			boardTool = null;
		}
		
		public void TouchMovedOnSlot(EditorTileSlot slot)
		{
			PuzzleBoard board = Singleton<EditorBoardController>.Instance.board;
			if(boardTool != null)
			{
				boardTool.TouchMovedOnSlot(slot, board);
			}
		}
		
		
		public void TouchUpOnSlot(EditorTileSlot slot)
		{
			PuzzleBoard board = Singleton<EditorBoardController>.Instance.board;
			if(boardTool!= null)
			{
				boardTool.TouchUpOnSlot(slot, board);
			}
		}
		
		
		public bool UpdatesSlot()
		{
			return true;
		}
		
		
		public bool UpdatesOnTouchUp()
		{
			// Only reports touch-up updates when a brush is loaded and that brush asks for them.
			return boardTool != null && boardTool.UpdatesOnTouchUp();
		}

		public void SetupWithBoardTool(IBoardTool tool)
		{
			boardTool = tool;
		}
		
		
		public void SetupWithTileSlot(EditorTileSlot slot)
		{
			// Picks up the brush matching an existing slot, and the sample image shows that slot's
			// ingredient.
			boardTool = Singleton<LevelEditorUIController>.Instance.GetBoardToolForSlot(slot);

			string name = LevelEditorIngredientName.IngredientNameForPrimaryPropertyType(slot);
			if( name == null )
			{
				// With no ingredient name for the slot, the sample sprite is cleared.
				Singleton<LevelEditorUIController>.Instance.sample.sprite = null;
			}
			else
			{
				Singleton<LevelEditorUIController>.Instance.sample.AsyncLoadSprite( name );
			}
			
		}
	}
}
