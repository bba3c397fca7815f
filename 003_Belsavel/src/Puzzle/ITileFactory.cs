/*
 * Makes tiles from protobuf messages, either placed at a slot or falling from a world position
 * into a slot on a board.
 */
using Belsavel.Core.Protobuf;
using UnityEngine;

namespace Belsavel.Puzzle
{
	public interface ITileFactory
	{
		ITile MakeTileForSlot( ProtobufMessage message, ITileSlot slot );
		ITile MakeFallingTileForSlot( ProtobufMessage message, ITileSlot slot, Vector3 position, IPuzzleBoard board );
	}
}
