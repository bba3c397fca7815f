/*
 * Holds ground tile data for rectangular blocks of the board. Each GroundBlockMessage stores its
 * origin and size in server units and a flat list of tile ids, one per client-space tile.
 * GroundMessage carries a list of such blocks, and UserExpansionDictionaryMessage maps int keys to
 * user expansion records.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.Protobuf;
using UnityEngine;
using ProtoBuf;

namespace Belsavel.CellBoard
{
	[Serializable, ProtoContractTemplate(false)]
	public class UserExpansionDictionaryMessage : ProtobufDictionary<int, UserExpansionMessage>
	{
	}

	[Serializable, ProtoContract]
	public class GroundBlockMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public int expansionId;

		[ProtoMember(2)]
		internal int x;

		[ProtoMember(3)]
		internal int z;

		[ProtoMember(4)]
		public int width;

		[ProtoMember(5)]
		public int height;

		[ProtoMember(6, OverwriteList = true)]
		public List<int> groundTiles;
		
		public GroundBlockMessage()
			: base()
		{ 
		}

		/// <summary>
		/// Copies origin and size from the record SharedExpansionList returns for the id. With a
		/// default tile id of 0 or less, the tile list stays empty, so GetTileId returns 0 and
		/// SetTileId changes nothing until tiles are added.
		/// </summary>
		public GroundBlockMessage(int expansionId, int defaultGroundTileId = 0)
		{
			this.expansionId = expansionId;

			var expansionData = SharedExpansionList.Instance.GetExpansionById(expansionId);
			x = expansionData.BaseExpansion.GetServerX();
			z = expansionData.BaseExpansion.GetServerZ();
			width = expansionData.BaseExpansion.width;
			height = expansionData.BaseExpansion.height;

			groundTiles = new List<int>();
			
			// default initialize all ground tiles
			if (defaultGroundTileId > 0)
			{
				for (int i = 0; i < NumTilesX * NumTilesZ; i++)
				{
					groundTiles.Add(defaultGroundTileId);
				}
			}
		}

		public int NumTilesX
		{
			get { return Mathf.RoundToInt(CellBoardExtensions.ServerToClientDistance(width)); }
		}

		public int NumTilesZ
		{
			get { return Mathf.RoundToInt(CellBoardExtensions.ServerToClientDistance(height)); }
		}

		public int X
		{
			get { return Mathf.RoundToInt(CellBoardExtensions.ServerToClientDistance(x)); }
		}

		public int Z
		{
			get { return Mathf.RoundToInt(CellBoardExtensions.ServerToClientDistance(z)); }
		}

		private int getIndexForTile(int x, int z)
		{
			// Tiles are stored grouped by x: with NumTilesZ 4, tile (2,1) sits at 1 + 2*4 = 9. An
			// index at or past the list count yields -1, which GetTileId turns into 0 and
			// SetTileId into a no-op.
			var index = z + x * NumTilesZ;
			if (index >= groundTiles.Count)
			{
				return -1;
			}

			return index;
		}

		public int GetTileId(int x, int z)
		{
			var index = this.getIndexForTile(x, z);
			if (index < 0)
			{
				return 0;
			}

			return groundTiles[index];
		}

		public void SetTileId(int x, int z, int tileId)
		{
			var index = this.getIndexForTile(x, z);
			if (index < 0)
			{
				return;
			}

			groundTiles[index] = tileId;
		}

		public Vector3 Position
		{
			get { return CellBoardExtensions.ServerToClientVector(x, 0, z); }
		}

		public bool IsExpansion
		{
			get { return this.expansionId > 0; }
		}
	};
	
	[Serializable, ProtoContract]
	public class GroundMessage : ProtobufMessage
	{
		[ProtoMember(1, OverwriteList = true)]
		public List<GroundBlockMessage> groundBlocks;

		public GroundMessage()
			: base()
		{
		}
	}
}
