/*
 * Loads and holds the visual object for a cell's item. SetupWithCell looks up the item data by the
 * cell's item id. An unknown id disables the component and raises CellItemLoadFailed. Otherwise it
 * records the layer, prefab name and the cell's material state, then reloads. Loading goes through
 * an ItemInstantiator callback that puts the new object on the cell layer, clears the material
 * state and raises CellItemLoaded. CellItemFullyLoaded follows after the next fixed update. Most
 * remaining properties read the item data and fall back to defaults when none was set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Belsavel.CellBoard;
using Belsavel.Core;
using Belsavel.Items;
using UnityEngine;

namespace Belsavel.CellBoard {
    public class CellItem : MonoBehaviour
    {
        public delegate void CellItemLoadedDelegate();
        public event CellItemLoadedDelegate CellItemLoaded = () => {};
        public event Action<GameObject> CellItemFullyLoaded = (o) => {};
        public event CellItemLoadedDelegate CellItemLoadFailed = () => {};

        [TooltipAttribute("Bound height used for custom frustum culling")]
        [Range(0.5f, 10.0f)]
        public float cameraCullingHeight = 0.0f;

        [SerializeField] public ICellBoardItemMessage ItemInfo { get; private set; }

        private int _cellLayer = 0;
        [TooltipAttribute("Multiplier which changes the bound for camera frustum culling")]
        [Range(1.0f, 100.0f)]
        public float cullingBoundMultiplier = 2.0f;
        protected CellMaterialState _cellMaterialState;
        
        [TooltipAttribute("Height of the cell's box collider.")]
        public float colliderHeight = 2.0f;

        [SerializeField] private ItemInstantiator _itemInstantiator;
        private GameObject _loadedItem;
        private bool _itemVisible = false;
        /// <summary>
        /// Holds the prefab name of a load in flight and is cleared when its callback runs. It
        /// blocks a repeat request for the same prefab.
        /// </summary>
        private string _requestedItemNameToLoad = null;
        private string _itemPrefabName = null;

        public GameObject LoadedItem
        {
            get
            {
                return _loadedItem;
            }
        }
        
        public void ReloadItem()
        {
            // The current object is destroyed first, so LoadedItem is null until the instantiator
            // callback delivers the new one.
            UnloadItem();
            LoadItemIfNecessary();
        }

        private void LoadItemIfNecessary()
        {
            // A load starts when none is pending or the pending one is for a different prefab. For
            // example, a second call while that same prefab is still loading does nothing.
            if (string.IsNullOrEmpty(_requestedItemNameToLoad) || !(_requestedItemNameToLoad.Equals(_itemPrefabName)))
            {
                // Stops the instantiator's current work before the new request is issued.
                _itemInstantiator.StopLoading();

                _itemInstantiator.InstantiateItem(_itemPrefabName, (newItem) => 
                {
                    _requestedItemNameToLoad = null;

                    _loadedItem = newItem;
                    // Applied to the whole hierarchy so every child of the new object sits on the
                    // cell's item layer.
                    _loadedItem.SetLayerRecursively(_cellLayer);
                    
                    ItemDidLoad();
                });
                
                _requestedItemNameToLoad = _itemPrefabName;
            }
        }

        protected virtual void ItemDidLoad()
        {
            // The material state is reset before CellItemLoaded subscribers run, so they start
            // from the default state key.
            OnCellItemLoaded();
            this.CellItemLoaded();
            
            StartCoroutine(NotifyItemFullyLoaded());
        }

        protected virtual void OnCellItemLoaded()
        {
            if (_cellMaterialState != null)
            {
                // let CellMaterialState update itself
                _cellMaterialState.ClearCurrentMaterialState();
            }
        }

        /// <summary>
        /// Runs as a coroutine on this component, so destroying the component or deactivating its
        /// object before the fixed update drops the notification.
        /// </summary>
        IEnumerator NotifyItemFullyLoaded()
        {
            // to make sure all components OnAwake was called
            yield return new WaitForFixedUpdate();

            CellItemFullyLoaded(_loadedItem);
        }

        private void UnloadItem()
        {
            Destroy(_loadedItem);
            _loadedItem = null;
        }

        public virtual void SetupWithCell(Cell cell)
        {
            CellBoardItemList itemList = Singleton<CellBoardItemList>.Instance;
            int itemId = cell.ItemId;
            
            // An unknown id stops setup here, leaving ItemInfo, layer and prefab name as they
            // were.
            if (!itemList.ContainsKey(itemId))
            {
                this.enabled = false;
                CellItemLoadFailed();
                return;
            }
            
            ItemInfo = itemList[itemId];
            _cellLayer = LayerMask.NameToLayer(cell.CellItemLayer());
            gameObject.name = cell.gameObject.name;
            
            // Only added when none was assigned in the inspector.
            if (_itemInstantiator == null) 
                _itemInstantiator = gameObject.GetOrAddComponent<ItemInstantiator>();
            
            _itemPrefabName =  cell.CellItemPrefabName(itemId);
            
            _cellMaterialState = cell.gameObject.GetComponent<CellMaterialState>();

            // Reload destroys any previous object and then loads the prefab chosen above.
            ReloadItem();
        }
        
        public int ItemId
        {
            get
            {
                return (ItemInfo == null) ? 0 : ItemInfo.BaseItem.itemId;
            }
        }

        public string Name
        {
            get
            {
                return (ItemInfo == null) ? string.Empty : ItemInfo.BaseItem.name;
            }
        }

        public IntVector2 Size
        {
            get
            {
                // Size falls back to IntVector2.One when no item data is set.
                return (ItemInfo == null) ? IntVector2.One : ItemInfo.CellBoardItem.GetSize();
            }
        }

        public int Category
        {
            get
            {
                return (ItemInfo == null) ? 0 : ItemInfo.CellBoardItem.category;
            }
        }

        public int SubCategory
        {
            get
            {
                return (ItemInfo == null) ? 0 : ItemInfo.CellBoardItem.subCategory;
            }
        }

        public int StorageType
        {
            get
            {
                return (ItemInfo == null) ? 0 : Singleton<BoardStorageTypeMap>.Instance.StorageTypeForItem(ItemInfo);
            }
        }

        public int Maturity
        {
            get
            {
                return (ItemInfo == null) ? 0 : ItemInfo.CellBoardItem.maturity;
            }
        }

        public long RemainingTime
        {
            get
            {
                // Positive while the release window is open and negative after it. With
                // releaseEndTime 5000 and Now 4800 it is 200.
                return ItemInfo.CellBoardItem.releaseEndTime - TimeUtils.Now;
            }
        }

        public bool IsLimitedTimeItem
        {
            get
            {
                // Limited only when both window bounds are non-zero; a zero in either means no
                // release window.
                return ItemInfo.CellBoardItem.releaseStartTime != 0 && ItemInfo.CellBoardItem.releaseEndTime != 0;
            }
        }
    }
}
