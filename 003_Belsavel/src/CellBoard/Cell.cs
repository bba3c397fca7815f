/*
 * A placed board object that ties its cell message to the CellItem child that draws the item.
 * SetupWithCellInfo is the entry point: it re-registers the cell in CellRegistry under the new
 * message's id, names the object, copies position and rotation from the message and reloads the
 * item. Destroying the cell unregisters it. Id, item id and rotation are read from the message and
 * are zero before one is set. Static helpers search the registry for cells by id, item id or
 * category, and a comparison orders cells by distance to the board centre.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.MeshMerge;
using UnityEngine;

namespace Belsavel.CellBoard
{
    /// <summary>
    /// One placed thing on the board: holds its cell message and the CellItem that shows the item
    /// standing on it. Cells register themselves by id in the CellRegistry.
    /// </summary>
    public class Cell : MonoBehaviour
    {
        public const string kCellLayerName = "Cell";

        public CellItem item;
        [Tooltip("Point the highlight arrow aims at; the cell's own transform when unset.")]
        public Transform pivot;

        public event Action<Cell> CellItemRefreshed = delegate { };

        private ICellMessage _cellInfo;
        private MeshMergeController _meshMergeController;

        public ICellMessage CellInfo
        {
            get { return _cellInfo; }
        }

        public ulong CellId
        {
            get { return _cellInfo == null ? 0UL : _cellInfo.BaseCell.cellId; }
        }

        public int ItemId
        {
            get { return _cellInfo == null ? 0 : _cellInfo.BaseCell.itemId; }
        }

        public Vector3 Position
        {
            get { return transform.position; }
        }

        /// <summary>Rotation in the board grid, in degrees about y.</summary>
        public int GridRotation
        {
            get { return _cellInfo == null ? 0 : _cellInfo.BaseCell.ServerRotation; }
        }

        /// <summary>Footprint of the item, with x and y swapped when it is turned a quarter.</summary>
        public IntVector2 Size
        {
            get
            {
                IntVector2 size = item != null ? item.Size : IntVector2.One;
                // A quarter turn swaps the footprint: a 2 by 3 item at 90 or 270 degrees covers 3
                // by 2, and at 0 or 180 it stays 2 by 3. With no item the footprint is 1 by 1.
                return (GridRotation / 90) % 2 == 0 ? size : new IntVector2(size.y, size.x);
            }
        }

        public MeshMergeController MeshMergeController
        {
            get { return _meshMergeController != null ? _meshMergeController : (_meshMergeController = GetComponent<MeshMergeController>()); }
        }

        /// <summary>
        /// Takes pivot and item from the object itself when they were left unset.
        /// </summary>
        protected virtual void Awake()
        {
            if (pivot == null)
            {
                pivot = transform;
            }
            if (item == null)
            {
                item = GetComponentInChildren<CellItem>();
            }
        }

        protected virtual void OnDestroy()
        {
            CellRegistry.Instance.Unregister(this);
        }

        /// <summary>Gives the cell its message, places it and loads its item.</summary>
        public void SetupWithCellInfo(ICellMessage cellInfo)
        {
            // Unregistering before the message changes removes the entry under the old id, so a
            // cell given a new id is not listed twice.
            CellRegistry.Instance.Unregister(this);
            _cellInfo = cellInfo;
            CellRegistry.Instance.Register(this);
            gameObject.name = "Cell_" + CellId + "_" + ItemId;
            transform.position = cellInfo.BaseCell.Position;
            transform.rotation = cellInfo.BaseCell.Rotation;
            RefreshCellItem(true);
        }

        public void RefreshCellItem(bool reloadItem)
        {
            if (item != null)
            {
                // Without reloadItem, the item is set up again only when it shows a different item
                // id than the message.
                if (reloadItem || item.ItemId != ItemId)
                {
                    item.SetupWithCell(this);
                }
            }
            // Listeners hear of every refresh, even when the item was left as it was or is
            // missing.
            CellItemRefreshed(this);
        }

        /// <summary>Building is over: the cell shows its finished item.</summary>
        public void FinalizeBuilding()
        {
            if (_cellInfo != null)
            {
                // The start time is set to 0 in the shared message before the item reloads from
                // it.
                _cellInfo.BaseCell.startTime = 0;
            }
            RefreshCellItem(true);
        }

        public string CellItemPrefabName(int itemId)
        {
            var itemMessage = Singleton<CellBoardItemList>.Instance.LoadById(itemId);
            if (itemMessage == null || itemMessage.CellBoardItem == null)
            {
                return null;
            }
            // An empty prefab name falls back to the item's base name; unknown items and items
            // without board data give null.
            return string.IsNullOrEmpty(itemMessage.CellBoardItem.prefabName) ? itemMessage.BaseItem.name : itemMessage.CellBoardItem.prefabName;
        }

        public string CellItemLayer()
        {
            return kCellLayerName;
        }

        public float GetItemColliderHeight()
        {
            return item != null ? item.colliderHeight : 0f;
        }

        public void SetItemColliderHeight(float height)
        {
            if (item == null)
            {
                return;
            }
            item.colliderHeight = height;
            BoxCollider box = item.GetComponent<BoxCollider>();
            if (box != null)
            {
                Vector3 size = box.size;
                size.y = height;
                box.size = size;
                // Keeps the box standing on the item's base by raising its centre to half the new
                // height, so a height of 4 puts the centre at 2.
                box.center = new Vector3(box.center.x, height * 0.5f, box.center.z);
            }
        }

        public static Cell GetCellWithCellId(ulong cellId)
        {
            return CellRegistry.Instance.GetCellById(cellId);
        }

        public static Cell GetCellWithItemId(int itemId)
        {
            foreach (Cell cell in CellRegistry.Instance.Cells)
            {
                // Returns the first match in registry order; any other cells with the same item
                // are not returned.
                if (cell != null && cell.ItemId == itemId)
                {
                    return cell;
                }
            }
            return null;
        }

        public static IEnumerable<Cell> GetCellsWithCategory(int category)
        {
            var cells = new List<Cell>();
            foreach (Cell cell in CellRegistry.Instance.Cells)
            {
                if (cell != null && cell.item != null && cell.item.Category == category)
                {
                    cells.Add(cell);
                }
            }
            return cells;
        }

        public static readonly Comparison<Cell> CompareCellsByDistanceToBoardCenter = (a, b) =>
        {
            // Without a BoardManager, distances are measured from the world origin.
            Vector3 center = Singleton<BoardManager>.IsInstantiated() ? Singleton<BoardManager>.Instance.BoardCenter : Vector3.zero;
            return (a.Position - center).sqrMagnitude.CompareTo((b.Position - center).sqrMagnitude);
        };
    }
}
