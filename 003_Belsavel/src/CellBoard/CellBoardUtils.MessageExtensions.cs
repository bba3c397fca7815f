/*
 * Provides extension methods over board, cell, ground-block and user-expansion messages, plus two
 * factories that choose concrete types at runtime. Positions and rotations pass through
 * CellBoardExtensions to convert between server and client space. Cell state is read and written
 * as flags on CellMessage.flags. BoardMessage keeps a cellId-keyed cache that AddCell and
 * RemoveCell update together with its cells list. Timing checks compare stored times with
 * TimeUtils.Now. When no other type is configured, CellMessageFactory falls back to CellMessage
 * and CellBoardUtilsFactory falls back to CellBoardUtils.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Belsavel.Core;
using System.Linq;

namespace Belsavel.CellBoard
{
    public static class BoardMessageExtensions
    {
        public static Vector3 GetPosition(
            this BoardMessage boardMessage)
        {
            return CellBoardExtensions.ServerToClientVector(
                boardMessage.x, 0, boardMessage.z);
        }

        /// <summary>
        /// Returns the field itself rather than a copy, so any write through the result changes the
        /// cache that GetCellById and RemoveCell read.
        /// </summary>
        public static Dictionary<ulong, ICellMessage> GetCellsAsDictionary(
            this BoardMessage boardMessage)
        {
            // The cache is rebuilt only while it is empty. Once it holds anything, changes made
            // straight to the cells list are not picked up. AddCell goes through here, so a cache
            // that is still empty is built from the whole list.
            if (boardMessage._cellIdToCellDict.IsEmpty())
            {
                boardMessage.ReconstructCellDictionary();
            }

            return boardMessage._cellIdToCellDict;
        }

        public static void ReconstructCellDictionary(
            this BoardMessage boardMessage)
        {
            // Clearing first drops the ids of cells that are no longer in the list before the list
            // is walked again.
            boardMessage._cellIdToCellDict.Clear();

            // With a null list the dictionary stays empty, so every later GetCellsAsDictionary
            // call comes back here and rebuilds again.
            if (boardMessage.cells == null)
            {
                return;
            }

            for (int i = 0; i < boardMessage.cells.Count; ++i)
            {
                // The cast throws InvalidCastException if an element does not implement
                // ICellMessage.
                ICellMessage cell = (ICellMessage)boardMessage.cells[i];
                // If two cells share an id, the later one in the list wins the slot, though both
                // stay in the list.
                boardMessage._cellIdToCellDict[cell.BaseCell.cellId] = cell;
            }
        }

        public static ICellMessage GetCellById(
            this BoardMessage boardMessage,
            ulong cellId)
        {
            // An unknown id gives null, the default for the interface type.
            return boardMessage.GetCellsAsDictionary().
                GetValueOrDefault(cellId);
        }

        public static void AddCell(
            this BoardMessage boardMessage,
            ICellMessage cellMessage)
        {
            if (cellMessage != null)
            {
                // Adding to the list first means that an empty cache rebuilt by the next call
                // already holds the new cell, and the assignment just writes the same entry again.
                // The cells list must be non-null here.
                boardMessage.cells.Add(cellMessage);
                // When a cell with the same id already exists, the cache now points at the new
                // cell while the list keeps both.
                boardMessage.GetCellsAsDictionary()[cellMessage.BaseCell.cellId] =
                    cellMessage;
            }
        }
        
        public static void RemoveCell(
            this BoardMessage boardMessage,
            ulong cellId)
        {
            // The lookup goes through the cache, so a cell appended straight to the list after the
            // cache was filled is not found, and nothing is removed.
            ICellMessage cellMessage = boardMessage.GetCellById(cellId);

            if (cellMessage != null)
            {
                // List.Remove drops only the first entry equal to this cell.
                boardMessage.cells.Remove(cellMessage);
                boardMessage._cellIdToCellDict.Remove(cellId);
            }
        }
    }

    public static class CellMessageExtensions
    {
        public static Vector3 GetPosition(
            this CellMessage message)
        {
            return CellBoardExtensions.ServerToClientVector(
                message.x, 0, message.z);
        }

        public static void SetPosition(
            this CellMessage message, Vector3 position)
        {
            Vector3 requestVec = CellBoardExtensions.ClientToServerVector(
                position);
            // The y component is discarded, and x and z are rounded to whole server units;
            // Mathf.RoundToInt rounds halves to even, so 2.5 becomes 2 and 3.5 becomes 4.
            message.x = Mathf.RoundToInt(requestVec.x);
            message.z = Mathf.RoundToInt(requestVec.z);
        }

        public static Quaternion GetRotation(
            this CellMessage message)
        {
            return CellBoardExtensions.ServerToClientRotation(
                message.rotation);
        }

        public static void SetRotation(
            this CellMessage message, Quaternion rotation)
        {
            message.rotation = CellBoardExtensions.
                ClientToServerRotation(rotation);
        }

        public static bool IsFertilized(
            this CellMessage message)
        {
            // The Cell.Flag value, cast to int, selects which flag is read out of the flags field.
            return message.flags.GetBitValueForFlag(
                (int)Cell.Flag.FERTILIZED);
        }

        public static void SetIsFertilized(
            this CellMessage message, bool isFertilized)
        {
            // SetBitValueForFlag returns the updated flags, and the change only takes effect
            // because that result is stored back into the message.
            message.flags = message.flags.SetBitValueForFlag(
                    (int)Cell.Flag.FERTILIZED, isFertilized);
        }

        public static bool IsWatered(
            this CellMessage message)
        {
            return message.flags.GetBitValueForFlag(
                (int)Cell.Flag.WATERED);
        }

        public static bool IsConstructable(
            this CellMessage message)
        {
            return message.flags.GetBitValueForFlag(
                (int)Cell.Flag.IS_CONSTRUCTABLE);
        }

        public static void SetIsConstructable(
            this CellMessage message, bool isConstructable)
        {
            message.flags = message.flags.SetBitValueForFlag(
                    (int)Cell.Flag.IS_CONSTRUCTABLE, isConstructable);
        }

        public static bool IsInPreparation(
            this CellMessage message)
        {
            return message.flags.GetBitValueForFlag(
                (int)Cell.Flag.IN_PREPARATION);
        }

        public static bool IsBoardAsset(
            this CellMessage message)
        {
            return message.flags.GetBitValueForFlag(
                (int)Cell.Flag.IS_BOARD_ASSET);
        }

        public static bool IsLocked(
            this CellMessage message)
        {
            return message.flags.GetBitValueForFlag(
                (int)Cell.Flag.LOCK);
        }
       
        public static bool IsReady(
            this CellMessage message)
        {
            // A cell is ready only when its start time has passed and its IS_CONSTRUCTABLE flag is
            // clear.
            return !message.IsBeingBuilt() && !message.IsUnderConstruction();
        }

        public static bool IsBeingBuilt(
            this CellMessage message)
        {
            // Example: with startTime 1000 and Now 900, 100 is left, so the cell is being built;
            // at Now 1000 or later the result is 0 or negative and this returns false.
            return message.BuildingTimeLeft() > 0;
        }

        public static long BuildingTimeLeft(
            this CellMessage message)
        {
            return message.startTime - TimeUtils.Now;
        }

        public static bool IsUnderConstruction(
			this CellMessage message)
        {
			return message.IsConstructable();
        }
    }

    public class CellMessageFactory
    {
        /// <summary>
        /// Static and shared by every caller; while it is null, MakeCellMessage creates plain
        /// CellMessage objects.
        /// </summary>
        private static Type _cellMessageType = null;

        public CellMessageFactory()
        {
        }

        public static ICellMessage MakeCellMessage(int flags)
        {
            Type clazz = typeof(CellMessage);
            if (CellMessageFactory._cellMessageType != null)
            {
                clazz = CellMessageFactory._cellMessageType;
            }
            // The chosen type needs a public parameterless constructor and must implement
            // ICellMessage, otherwise creation or the cast throws.
            ICellMessage cellMessage = (ICellMessage)Activator.CreateInstance(clazz);
            cellMessage.BaseCell.flags = flags;
            return cellMessage;
        }

        public static void SetCellMessageType(Type cellMessageType)
        {
            // Passing null restores the CellMessage default.
            CellMessageFactory._cellMessageType = cellMessageType;
        }
    }

    public static class GroundBlockMessageExtensions
    {
        public static void Setup(
            this GroundBlockMessage message, int expansionId, int defaultGroundTileId = 0)
        {
            message.expansionId = expansionId;

            var expansion = GameContextModel<ExpansionDictionaryMessage, SharedExpansionList>.
                Instance.GetExpansionById(expansionId);
            message.x = ExpansionMessageExtensions.GetServerX(expansion.BaseExpansion);
            message.z = ExpansionMessageExtensions.GetServerZ(expansion.BaseExpansion);
            message.width = expansion.BaseExpansion.width;
            message.height = expansion.BaseExpansion.height;
            // A fresh list replaces any tiles from an earlier Setup.
            message.groundTiles = new List<int>();

            // With a default id of 0 or less, the list stays empty, so GetTileId returns 0 and
            // SetTileId ignores every write. Example: a block whose size converts to 4 by 3 tiles
            // gets 12 entries.
            if (defaultGroundTileId > 0)
            {
                for (int i = 0; i < message.GetNumTilesX() * message.GetNumTilesZ(); ++i)
                {
                    message.groundTiles.Add(defaultGroundTileId);
                }
            }
        }

        public static int GetNumTilesX(
            this GroundBlockMessage message)
        {
            // Width is stored in server units, and the tile count is its client-space length
            // rounded to an int.
            return Mathf.RoundToInt(
                CellBoardExtensions.ServerToClientDistance(message.width));
        }

        public static int GetNumTilesZ(
            this GroundBlockMessage message)
        {
            return Mathf.RoundToInt(
                CellBoardExtensions.ServerToClientDistance(message.height));
        }

        public static int GetX(
            this GroundBlockMessage message)
        {
            return Mathf.RoundToInt(
            CellBoardExtensions.ServerToClientDistance(message.x));
        }

        public static int GetZ(
            this GroundBlockMessage message)
        {
            return Mathf.RoundToInt(
                CellBoardExtensions.ServerToClientDistance(message.z));
        }

        public static int GetTileId(
            this GroundBlockMessage message,
            int x, int z)
        {
            int index = message.getIndexForTile(x, z);

            // A negative index, from negative coordinates or the -1 bound check, reads as tile 0
            // instead of throwing.
            if (index < 0)
            {
                return 0;
            }

            return message.groundTiles[index];
        }

        static int getIndexForTile(
            this GroundBlockMessage message,
            int x, int z)
        {
            // Tiles are stored x-major, with z varying fastest. Example: with 3 tiles along z, x=2
            // and z=1 give 1 + 2*3 = 7. Only the total count bounds the index, so x=0 and z=3 land
            // on the same slot as x=1 and z=0.
            var index = z + x * message.GetNumTilesZ();

            if (index >= message.groundTiles.Count)
            {
                return -1;
            }

            return index;
        }

        public static void SetTileId(
            this GroundBlockMessage message,
            int x, int z, int tileId)
        {
            int index = message.getIndexForTile(x, z);

            // Out-of-range writes are dropped without any signal to the caller.
            if (index < 0)
            {
                return;
            }

            message.groundTiles[index] = tileId;
        }

        public static Vector3 GetPosition(
            this GroundBlockMessage message)
        {
            return CellBoardExtensions.ServerToClientVector(
                message.x, 0, message.z);
        }

        public static bool IsExpansion(
            this GroundBlockMessage message)
        {
            // Expansion ids start at 1, so an id of 0 or less marks a block that does not belong
            // to an expansion.
            return message.expansionId > 0;
        }
    }

    public static class UserExpansionMessageExtensions
    {
        public static bool CanFertilize(
            this UserExpansionMessage message)
        {
            // A matureTime of 0 is what Fertilize leaves behind, so an expansion can be fertilized
            // only once and only while not complete.
            return message.matureTime > 0 && !message.IsComplete();
        }

        public static bool IsMature(
            this UserExpansionMessage message)
        {
            return message.matureTime <= TimeUtils.Now;
        }

        public static bool IsComplete(
            this UserExpansionMessage message)
        {
            // Maturity alone is not enough: the state must also be COMPLETE.
            return message.IsMature() && message.ExpansionState ==
                UserExpansionMessage.UserExpansionState.COMPLETE;
        }

        public static void Fertilize(
            this UserExpansionMessage message)
        {
            // Clearing matureTime makes later CanFertilize calls return false.
            message.matureTime = 0;
        }
    }

    public class CellBoardUtilsFactory : Singleton<CellBoardUtilsFactory>
    {
        /// <summary>
        /// Restricts the inspector choice to classes that extend ICellBoardUtils.
        /// </summary>
        [TypeReferences.ClassExtends(typeof(ICellBoardUtils))]
        [SerializeField]
        private TypeReferences.ClassTypeReference _cellBoardUtilsType;
        private ICellBoardUtils _cellBoardUtils;
        private ICellBoardUtils _defaultCellBoardUtils;

        public CellBoardUtilsFactory()
        {
        }

        public ICellBoardUtils GetCellBoardUtils()
        {
            // The instance is built once and cached, so changing the configured type afterwards
            // has no effect.
            if (this._cellBoardUtils == null)
            {
                if (this._cellBoardUtilsType != null && this._cellBoardUtilsType.Type != null)
                {
                    // If the created object is not an ICellBoardUtils, as gives null and the
                    // default below is used. The type needs a parameterless constructor.
                    this._cellBoardUtils = Activator.CreateInstance(
                        this._cellBoardUtilsType.Type) as ICellBoardUtils;
                }

                if (this._cellBoardUtils == null)
                {
                    this._cellBoardUtils = GetDefaultCellBoardUtils();
                }
            }
            return this._cellBoardUtils;
        }

        public ICellBoardUtils GetDefaultCellBoardUtils()
        {
            if (this._defaultCellBoardUtils == null)
            {
                // A single CellBoardUtils is created lazily and then shared by every caller of
                // this factory instance.
                this._defaultCellBoardUtils = new CellBoardUtils();
            }

            return this._defaultCellBoardUtils;
        }

    }
}
