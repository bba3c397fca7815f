/*
 * Holds one board's protobuf state: its server-side origin and size, a version, a list of cell
 * messages of mixed types, and other board content such as expansions, items, citizens, ground and
 * walls. Cells live in the serialized list and are mirrored in an id-keyed dictionary for lookup.
 * That dictionary is rebuilt from the list whenever it is found empty, and AddCell and RemoveCell
 * update both together.
 */
namespace Belsavel.CellBoard
{
	using System;
	using System.Collections.Generic;
	using ProtoBuf;
	using Belsavel.Core;
	using Belsavel.Core.Protobuf;
	using UnityEngine;

	[Serializable]
	[ProtoContract]
	public class BoardMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		internal int x;

		[ProtoMember(2)]
		internal int z;

		[ProtoMember(3)]
		internal int width;

		[ProtoMember(4)]
		internal int height;

		[ProtoMember(5)]
		public int boardVersion;

		/// <summary>
		/// DynamicType records each element's concrete type, so cells of different message classes
		/// survive serialization; each element is cast to ICellMessage when indexed.
		/// </summary>
		[ProtoMember(6, OverwriteList = true, DynamicType = true)]
		public List<object> cells;

		[ProtoMember(7, OverwriteList = true, Name = "userExpansions")] 
		private UserExpansionDictionaryMessage _userExpansions;

		[ProtoMember(8)]
		public UserItemDictionaryMessage userItems;
		
		[ProtoMember(9, OverwriteList = true)]
		public CitizenMessage[] citizens;

		[ProtoMember(10)]
		public GroundMessage ground;

		[ProtoMember(11)]
		public WallFeatureMessage walls;

		[ProtoMember(12, OverwriteList = true)]
		public List<int> userPurchasedItems;

		/// <summary>
		/// Not a proto member, so it starts empty after deserialization and is filled on first use.
		/// </summary>
		public Dictionary<ulong, ICellMessage> _cellIdToCellDict = new Dictionary<ulong, ICellMessage>();

		public UserExpansionDictionaryMessage UserExpansions
		{
			get
			{
				// Created on first read so this never returns null; the internal userExpansions
				// property returns the raw field, which may be null.
				return _userExpansions ?? (_userExpansions = new UserExpansionDictionaryMessage());
			}
		}
	
		public Dictionary<ulong, ICellMessage> CellsAsDictionary
		{
			get
			{
				// Rebuilt only when empty, so edits made straight to the cells list are not seen
				// until ReconstructCellDictionary runs.
				if ( _cellIdToCellDict.IsEmpty() )
				{
					ReconstructCellDictionary();
				}
				return _cellIdToCellDict;
			}
		}
		
		public void ReconstructCellDictionary()
		{
			_cellIdToCellDict.Clear ();
			if ( cells == null )
			{
				cells = new List<object>();
			}
			
			for (int i=0; i<cells.Count; ++i)
			{
				// The cast throws if an element is not an ICellMessage; for a repeated cellId the
				// later cell wins.
				ICellMessage cell = ( ICellMessage ) cells[i];
				_cellIdToCellDict[cell.BaseCell.cellId] = cell;
			}
		}

		public ICellMessage GetCellById(ulong cellId)
		{
			return CellsAsDictionary.GetValueOrDefault ( cellId );
		}

		// Returns the server position
		public int ServerX
		{
			get{ return x; }
		}

		// Returns the server position
		public int ServerZ
		{
			get{ return z; }
		}

		// Returns the client position
		public Vector3 Position
		{
			get{ return CellBoardExtensions.ServerToClientVector ( ServerX, 0.0f, ServerZ ); } 
		}

		public int ServerWidth
		{
			get
			{ 
				return width; 
			}
		}

		public int ServerHeight
		{
			get
			{ 
				return height; 
			}
		}

		public void AddCell(ICellMessage cellMessage)
		{
			if ( cellMessage != null )
			{
				if ( _cellIdToCellDict.IsEmpty() )
				{
					ReconstructCellDictionary();
				}
				cells.Add ( cellMessage );
				
				// Dictionary.Add throws if this cellId is already present.
				_cellIdToCellDict.Add ( cellMessage.BaseCell.cellId, cellMessage );
			}
		}
		
		public void RemoveCell(ulong cellId)
		{
			ICellMessage cell = GetCellById ( cellId );

			if ( cell != null )
			{
				cells.Remove ( cell );
				_cellIdToCellDict.Remove ( cellId );
			}
		}

		internal UserExpansionDictionaryMessage userExpansions { get { return _userExpansions; } set { _userExpansions = value; } }
	}
}
