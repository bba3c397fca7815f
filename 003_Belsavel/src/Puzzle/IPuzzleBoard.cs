/*
 * Contract for a grid puzzle board. It covers board size, a pluggable initializer, tile picker,
 * match finder and factories, slot lookup by coordinates, and tile placement from protobuf
 * messages. It also answers row, column and diagonal queries, validates moves, and provides typed
 * enumerators, Clear and Reset. The generic methods are constrained to ITileSlot, so callers get
 * each slot back as their own concrete slot type.
 */
using System.Collections.Generic;
using Belsavel.Levels;
using UnityEngine;
using Belsavel.Core.Protobuf;

namespace Belsavel.Puzzle
{
	// Data Model
	public interface IPuzzleBoard
	{
		int Width { get; set; }
		int Height { get; set; }
		int MaxBoardHeight { get; set; }

		IBoardInitializer BoardInitializer { get; set; }
		ITilePicker TilePicker { get; set; }
		IMatchFinder MatchFinder { get; set; }
		ITileSlotFactory SlotFactory { get; set; }
		ITileFactory TileFactory { get; set; }

		bool SlotsInitialized { get; }

		/// <summary>
		/// The float and int overloads differ only in coordinate type; mapping a float position to
		/// a slot is left to the implementer.
		/// </summary>
		T SlotAtPosition<T>( float x, float y ) where T : ITileSlot;
		T SlotAtPosition<T>( int x, int y ) where T : ITileSlot;
		ITile AddTileAtSlot( int x, int y, ProtobufMessage message );
		ITile AddTileAtSlot( ITileSlot slot, ProtobufMessage message );
		ITile AddFallingTile( ITileSlot slot, Vector3 position, ProtobufMessage message );

		Vector3 WorldPositionFromGamePosition( int x, int y );
		List<ITileSlot> SlotsInRow( int row );

		List<ITileSlot> SlotsInColumn( int column );

		List<ITileSlot> SlotsInDiagonals( int row, int column );
		bool IsValidMove( params ITileSlot[] slots );

		SlotEnumerator<T> SlotEnumerator<T>() where T : ITileSlot;
		SlotWithTileEnumerator<T> SlotWithTileEnumerator<T>() where T : ITileSlot;
		void Clear();
		void Reset();
	}
}
