using System;
using System.Collections.Generic;
using UnityEngine;

namespace Belsavel.UI
{
    /// <summary>
    /// A scrolling list of cells from an ITableViewDataSource. Only the cells inside the table's
    /// rectangle exist; cells that scroll out are kept, by object name, for GetReusableCell.
    /// </summary>
    public abstract class TableViewBase : MonoBehaviour
    {
        /// <summary>
        /// Told (index, visible) whenever a cell comes into or goes out of view.
        /// </summary>
        public class CellVisibilityEvent
        {
            private readonly List<Action<int, bool>> _listeners = new List<Action<int, bool>>();

            public void AddListener(Action<int, bool> listener) { _listeners.Add(listener); }
            public void RemoveListener(Action<int, bool> listener) { _listeners.Remove(listener); }
            public void RemoveAllListeners() { _listeners.Clear(); }

            public void Invoke(int index, bool visible)
            {
                foreach (var listener in _listeners.ToArray())
                {
                    listener(index, visible);
                }
            }
        }

        /// <summary>
        /// Indices First to Last, inclusive; empty when Last is below First.
        /// </summary>
        public struct CellRange
        {
            public int First;
            public int Last;

            public bool Contains(int index)
            {
                return index >= First && index <= Last;
            }
        }

        [SerializeField, Optional]
        private RectTransform _content;

        public CellVisibilityEvent onCellVisibilityChanged = new CellVisibilityEvent();

        private ITableViewDataSource _dataSource;
        private readonly Dictionary<int, GameObject> _visibleCells = new Dictionary<int, GameObject>();
        private readonly List<GameObject> _reusableCells = new List<GameObject>();
        private readonly List<float> _cellLengths = new List<float>();
        private float _scroll;
        private bool _refreshing;
        private CellRange _visibleRange = new CellRange { First = 0, Last = -1 };

        private bool _reloadPending;

        /// <summary>
        /// Setting the data source loads the table at its next update, unless ReloadData loads it
        /// first, so a caller that goes on to reload it builds the cells once.
        /// </summary>
        public ITableViewDataSource DataSource
        {
            get { return _dataSource; }
            set
            {
                _dataSource = value;
                _reloadPending = true;
            }
        }

        void Update()
        {
            if (_reloadPending)
            {
                ReloadData();
            }
        }

        public CellRange VisibleCellRange
        {
            get { return _visibleRange; }
        }

        /// <summary>
        /// Width of the table's rectangle, the width a full-width cell takes.
        /// </summary>
        public float TableContentWidth
        {
            get { return Viewport != null ? Viewport.rect.width : 0f; }
        }

        protected abstract bool IsVertical { get; }

        protected float Scroll
        {
            get { return _scroll; }
            set
            {
                _scroll = Mathf.Clamp(value, 0f, ScrollableLength);
                Refresh();
            }
        }

        protected float ScrollableLength
        {
            get
            {
                float content = 0f;
                foreach (var length in _cellLengths)
                {
                    content += length;
                }
                return Mathf.Max(0f, content - ViewportLength);
            }
        }

        private RectTransform Viewport
        {
            get { return transform as RectTransform; }
        }

        private float ViewportLength
        {
            get
            {
                // Without a rectangle every cell counts as visible.
                if (Viewport == null)
                {
                    return float.MaxValue;
                }
                return IsVertical ? Viewport.rect.height : Viewport.rect.width;
            }
        }

        private Transform Content
        {
            get { return _content != null ? (Transform)_content : transform; }
        }

        /// <summary>
        /// Asks the data source again for the cell count and sizes and rebuilds the visible cells.
        /// </summary>
        public void ReloadData()
        {
            _reloadPending = false;
            RecycleVisibleCells();
            MeasureCells();
            _scroll = Mathf.Clamp(_scroll, 0f, ScrollableLength);
            Refresh();
        }

        /// <summary>
        /// Drops every cell, visible or kept for reuse, and loads the table again from its data
        /// source, whose cells are then made anew.
        /// </summary>
        public void ClearTable()
        {
            RecycleVisibleCells();
            foreach (var cell in _reusableCells)
            {
                if (cell != null)
                {
                    Destroy(cell);
                }
            }
            _reusableCells.Clear();
            _scroll = 0f;
            if (_dataSource != null)
            {
                ReloadData();
            }
        }

        public void NotifyCellDimensionsChanged(int index)
        {
            MeasureCells();
            foreach (var cell in _visibleCells.Values)
            {
                StoreCell(cell);
            }
            _visibleCells.Clear();
            _visibleRange = new CellRange { First = 0, Last = -1 };
            Refresh();
        }

        /// <summary>
        /// A cell kept under the identifier (its object name), or null.
        /// </summary>
        public GameObject GetReusableCell(string identifier)
        {
            int index = _reusableCells.FindIndex(cell => cell != null && cell.name == identifier);
            if (index < 0)
            {
                return null;
            }
            var found = _reusableCells[index];
            _reusableCells.RemoveAt(index);
            found.SetActive(true);
            return found;
        }

        private void MeasureCells()
        {
            _cellLengths.Clear();
            if (_dataSource == null)
            {
                return;
            }
            int count = _dataSource.GetNumberOfCellsForTableView(this);
            for (int i = 0; i < count; i++)
            {
                Vector2 size = _dataSource.GetSizeForCellInTableView(this, i);
                _cellLengths.Add(Mathf.Max(0f, IsVertical ? size.y : size.x));
            }
        }

        /// <summary>
        /// A cell whose data source scrolls the table while it is made (its prefab loaded at once) is placed at the new
        /// scroll by the refresh under way.
        /// </summary>
        private void Refresh()
        {
            if (_refreshing)
            {
                return;
            }
            _refreshing = true;
            var range = new CellRange { First = 0, Last = -1 };
            float start = 0f;
            float end = _scroll + ViewportLength;
            for (int i = 0; i < _cellLengths.Count; i++)
            {
                float cellEnd = start + _cellLengths[i];
                if (cellEnd > _scroll && start < end)
                {
                    if (range.Last < range.First)
                    {
                        range.First = i;
                    }
                    range.Last = i;
                }
                start = cellEnd;
            }
            _visibleRange = range;

            foreach (var index in new List<int>(_visibleCells.Keys))
            {
                if (range.Contains(index))
                {
                    continue;
                }
                StoreCell(_visibleCells[index]);
                _visibleCells.Remove(index);
                onCellVisibilityChanged.Invoke(index, false);
            }

            float offset = 0f;
            for (int i = 0; i < _cellLengths.Count && _dataSource != null; i++)
            {
                if (range.Contains(i))
                {
                    GameObject cell;
                    bool added = !_visibleCells.TryGetValue(i, out cell);
                    if (added)
                    {
                        cell = _dataSource.GetCellForIndexInTableView(this, i);
                        if (cell == null)
                        {
                            offset += _cellLengths[i];
                            continue;
                        }
                        cell.transform.SetParent(Content, false);
                        cell.SetActive(true);
                        _visibleCells[i] = cell;
                    }
                    Place(cell, offset - _scroll, _cellLengths[i]);
                    if (added)
                    {
                        onCellVisibilityChanged.Invoke(i, true);
                    }
                }
                offset += _cellLengths[i];
            }
            _refreshing = false;
        }

        private void Place(GameObject cell, float position, float length)
        {
            var rect = cell.transform as RectTransform;
            if (rect == null)
            {
                return;
            }
            if (IsVertical)
            {
                rect.anchoredPosition = new Vector2(rect.anchoredPosition.x, -position);
                rect.sizeDelta = new Vector2(rect.sizeDelta.x, length);
            }
            else
            {
                rect.anchoredPosition = new Vector2(position, rect.anchoredPosition.y);
                rect.sizeDelta = new Vector2(length, rect.sizeDelta.y);
            }
        }

        private void RecycleVisibleCells()
        {
            foreach (var cell in _visibleCells.Values)
            {
                StoreCell(cell);
            }
            _visibleCells.Clear();
            _visibleRange = new CellRange { First = 0, Last = -1 };
        }

        private void StoreCell(GameObject cell)
        {
            if (cell == null)
            {
                return;
            }
            cell.SetActive(false);
            if (!_reusableCells.Contains(cell))
            {
                _reusableCells.Add(cell);
            }
        }
    }
}
