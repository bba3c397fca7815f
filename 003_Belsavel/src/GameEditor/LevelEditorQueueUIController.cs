/*
 * Edits the queue of tiles that enter the board at the node currently selected in
 * EditorBoardController. OnEnable finds or creates that node's entry in the edited level's
 * entrance queues and keeps a reference to it, so every add, delete or clear changes the level
 * data directly. The panel also sets the board's disabled flag, and OnDisable clears it again.
 * Start makes this controller the collection view's data provider and callback subscriber, then
 * builds one swatch button per queueable tile. Tapping a swatch selects a copy of that tile, and
 * the add action appends copies of it, or repeats the queue's last entries, to the list the
 * collection view shows.
 */
using System;
using System.Collections.Generic;
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;
using Belsavel.InputHandling;
using Belsavel.Game;
using Belsavel.Core;

namespace Belsavel.GameEditor
{
    public class LevelEditorQueueUIController : MonoBehaviour, ICollectionElementDataProvider<AppTileMessage>, ICollectionElementCallbackSubscriber
    {
        /// <summary>
        /// Value of primary.type for which the value field is shown and its number is written into
        /// primary.breakable.count.
        /// </summary>
        private const int BreakableTileType = 18;

        public Text headerText;
        //Handle the layout
        [SerializeField]
        UnityEngine.UI.GridLayoutGroup _tileQueueLayout;
        //Collection View
        [SerializeField]
        CollectionView _tileQueueCollectionView;
        [SerializeField]
        GameObject _tileQueueTypeContent;
        [SerializeField]
        Text _valueLabel;
        [SerializeField]
        InputField _valueInputField;
        [SerializeField]
        InputField _repeatInputField;
        [SerializeField]
        Button _addButton;
        [SerializeField]
        Image _tileTypeImage;
        
        /// <summary>
        /// Tile chosen from the swatches, always a new object built from the swatch's message, and
        /// null until a non-empty swatch is tapped.
        /// </summary>
        AppTileMessage _currentAppTileMessage;
        /// <summary>
        /// Entry inside editedLevel.entranceTileQueues, not a copy, so changes to tileDescriptors
        /// are saved with the level.
        /// </summary>
        AppEntranceTileQueuesMessage _currentTileQueue;

        /// <summary>
        /// Counts UpdateSelected calls while a touch is held, so that holding the add button adds
        /// again every tenth call.
        /// </summary>
        int _count;
        
        private void SetupCurrentTileQueue() 
        {
            // Linear search by node coordinates; the first matching queue wins.
            foreach (var queue in Singleton<EditorBoardController>.Instance.editedLevel.entranceTileQueues)
            {
                if (queue.x == Singleton<EditorBoardController>.Instance.nodeX && queue.y == Singleton<EditorBoardController>.Instance.nodeY )
                {
                    _currentTileQueue = queue;
                    return;
                }
            }

            // No queue exists yet for this node, so an empty one is created and appended to the
            // level so that later edits persist.
            _currentTileQueue = new AppEntranceTileQueuesMessage();
            _currentTileQueue.x =  Singleton<EditorBoardController>.Instance.nodeX;
            _currentTileQueue.y =  Singleton<EditorBoardController>.Instance.nodeY;
            Singleton<EditorBoardController>.Instance.editedLevel.entranceTileQueues.Add(_currentTileQueue);
        }

        void OnEnable()
        {
            headerText.text = string.Format("Queue Tile Entrance: ({0}, {1})", Singleton<EditorBoardController>.Instance.nodeX, Singleton<EditorBoardController>.Instance.nodeY);

            SetupCurrentTileQueue();

            Refresh();
            // On the first enable Start has not yet run, so DataProvider is still unset; the
            // reload then happens in Start instead.
            if (_tileQueueCollectionView != null && _tileQueueCollectionView.DataProvider != null) {
                _tileQueueCollectionView.ReloadData();
            }
            Singleton<EditorBoardController>.Instance.disabled = true;
        }

        void OnDisable()
        {
            Singleton<EditorBoardController>.Instance.disabled = false;
        }

        void Start()
        {
            if (_tileQueueCollectionView != null) {
                _tileQueueCollectionView.ElementCallbackSubscriber = this;
                _tileQueueCollectionView.DataProvider = this;
                _tileQueueCollectionView.ReloadData();
            }

            PopulateTileTypes ();
        }

        public void UpdateSelected()
        {
            TouchPhase touchPhase = Belsavel.InputHandling.TouchInput.Phase;
            switch(touchPhase)
            {
                case TouchPhase.Began:
                case TouchPhase.Moved:
                case TouchPhase.Stationary:
                    {
                        // Example: on calls with _count 0 and 10 a tile is added, and on 1 through
                        // 9 nothing is added. Any other phase resets the counter, so the next
                        // press adds at once.
                        if(_count % 10 == 0)
                        {
                            OnTileAddDown();
                        }
                        _count++;
                        break;
                    }
                case TouchPhase.Ended:
                case TouchPhase.Canceled:
                default:
                    {
                        _count = 0;
                        break;
                    }

            }
        }

        public void Refresh() {
            SetupTileQueue();
        }

        public void Clear() {
            _currentTileQueue = null;
        }

        /// <summary>
        /// Hides the value controls and resets both fields to "0"; the selected swatch is left as
        /// it is.
        /// </summary>
        void SetupTileQueue() 
        {
            if (_valueLabel != null) {
                _valueLabel.gameObject.SetActive(false);
            }
            
            if (_valueInputField != null) {
                _valueInputField.gameObject.SetActive(false);
                _valueInputField.text = "0";
            }
            
            if (_repeatInputField != null) {
                _repeatInputField.text = "0";
            } 
        }

        /// <summary>
        /// Must only run once _currentAppTileMessage is set; both swatch callers assign it first.
        /// </summary>
        void shouldEnableValue() 
        {
            if (_currentAppTileMessage.primary.type == BreakableTileType ) {
                _valueLabel.gameObject.SetActive(true);
                _valueInputField.gameObject.SetActive(true);
            }
            else
            {
                _valueLabel.gameObject.SetActive(false);
                _valueInputField.gameObject.SetActive(false);
            }
        }

        #region UI callbacks

        public void OnCloseButtonTapped() 
        {
            // Hiding the panel triggers OnDisable, which gives control back to the board.
            gameObject.SetActive(false);
        }

        public void TileQueueClearTapped ()
        {
            _currentTileQueue.tileDescriptors.Clear();
            _tileQueueCollectionView.ReloadData();
        }

        public void TileQueueDeleteTapped (int index)
        {
            _currentTileQueue.tileDescriptors.RemoveAt(index);
            _tileQueueCollectionView.ReloadData();
        }

        /// <summary>
        /// With repeat 0, appends one copy of the selected tile. With repeat N, copies the last N
        /// queue entries, and needs at least N entries. A swatch must still be selected, even
        /// though repeat mode never reads it.
        /// </summary>
        public void OnTileAddDown() 
        {
            if ( _currentAppTileMessage == null ) {
                return;
            }

            // Non-numeric text makes Convert.ToInt32 throw a FormatException.
            int repeat = Convert.ToInt32(_repeatInputField.text);
            if ( _currentTileQueue.tileDescriptors.Count < repeat ) {
                return;
            }

            if ( repeat == 0 ) {
                _currentTileQueue.tileDescriptors.Add( new AppTileMessage( _currentAppTileMessage ) );
            } else {
                for ( int i=0; i<repeat; i++ ) {
                    // Count grows by one after each add, so the index moves forward and the last N
                    // entries are copied in order. Example: [A,B,C] with repeat 2 reads index 1
                    // (B), then index 2 (C), which gives [A,B,C,B,C].
                    var appTileMessage = new AppTileMessage( _currentTileQueue.tileDescriptors[ _currentTileQueue.tileDescriptors.Count - repeat] );
                    _currentTileQueue.tileDescriptors.Add(appTileMessage);
                }
            }

            _tileQueueCollectionView.ReloadData();
        }

        public void SetInput(InputField input) 
        {
            // Writes the count only into the selected tile, so it affects entries added afterward
            // and not entries already queued.
            if ( input == _valueInputField ) 
            {
                if ( _currentAppTileMessage.primary.type == BreakableTileType ) {
                    _currentAppTileMessage.primary.breakable.count = Convert.ToInt32(_valueInputField.text);
                }
            }
        }

        #endregion
        
        #region ICollectionView methods

        public int GetElementsCount()
        {
            return _currentTileQueue.tileDescriptors.Count;
        }
        
        public string GetElementName(int index)
        {
            return "LevelEditorQueueUIItem";
        }
        
        public string GetStandinName(int index)
        {
            return "----------";
        }
        
        /// <summary>
        /// Preferred and minimum size both equal the grid's fixed cell size, and the flexible sizes
        /// are 0, so elements never stretch.
        /// </summary>
        public Size GetElementSize(int index)
        {
            return new Size (_tileQueueLayout.cellSize.x, _tileQueueLayout.cellSize.y);
        }

        public Size GetElementMinSize(int index)
        {
            return new Size (_tileQueueLayout.cellSize.x, _tileQueueLayout.cellSize.y);
        }
        
        public int GetElementFlexibleWidth(int index)
        {
            return 0;
        }
        
        public int GetElementFlexibleHeight(int index)
        {
            return 0;
        }
        
        public void OnSetupElement(ICollectionViewElement element)
        {
            // Elements of any other type are skipped.
            var item = element as LevelEditorQueueItem;
            if (item == null)
                return;
            
            var index = item.Index;
            var data = GetElementData(index);
            // Gives the item this controller and the tile stored at its index.
            item.Configure(this);
            item.Setup(data);
        }
        
        public void OnCleanupElement(ICollectionViewElement element)
        {
            var item = element as LevelEditorQueueItem;
            if (item == null)
                return;
            
            item.Reset();
        }

        public AppTileMessage GetElementData(int index)
        {
            return _currentTileQueue.tileDescriptors[index];
        }

        void PopulateTileTypes() 
        {
            LevelEditUtils.ClearContainer (_tileQueueTypeContent);
            List<AppTileMessage> tileQueueMessages = LevelEditUtils.TileQueueMessages();

            // The first swatch has no tile; tapping it only clears the preview image.
            AddTileType (null, null);
            foreach (AppTileMessage appTileMessage in tileQueueMessages) {
                AddTileType ( LevelEditorIngredientName.IngredientNameForAppTileMessage(appTileMessage), appTileMessage );
            }
        }

        private void AddTileType(string imageName, AppTileMessage appTileMessage) {

            // Runs after the swatch prefab is loaded. Each closure captures its own imageName and
            // appTileMessage.
            AppPrefabLoader.InstantiateOnObject ( _tileQueueTypeContent, "LevelEditorSwatch", (GameObject loadedObject) => {
                Image image = loadedObject.GetComponentInChildren<Image>();
                if ( imageName == null ) {
                    image.sprite = null;
                }
                else
                {
                    image.AsyncLoadSprite ( imageName, null, true, true );
                }

                Button button = loadedObject.GetComponentInChildren<Button>();
                button.onClick.AddListener( () => {

                    if ( imageName != null ) {
                        // Edits made through SetInput go to this new object and not to the
                        // swatch's own message.
                        _currentAppTileMessage = new AppTileMessage( appTileMessage );
                        shouldEnableValue();
                        _tileTypeImage.AsyncLoadSprite (imageName, null, true, true);
                    } else {
                        // The previously selected tile stays selected, so adding still uses it.
                        _tileTypeImage.sprite = null;
                    }
                });
            }, string.Empty, string.Empty, null);
        }
        #endregion
        
    }
}
