/*
 * Runs the level editor's side panel. It builds clickable swatches that give board tools to the
 * shared EditorBoardController, switches tool buttons and swatch tabs, and manages save, revert
 * and three local variants of the current level. Awake loads the sub-panels and the warning dialog
 * as hidden prefabs through callbacks, and Start fills every swatch container. Actions that could
 * lose work open LevelEditorWarningDialogController with a dialog type. That dialog then calls
 * back into SaveLocal, ToggleLocal, SaveServer, Revert or EraseLocal. CurrentLevelDirty decides
 * whether a confirmation is shown first, and saves, erases, reverts and variant loads leave it
 * cleared.
 */
using Belsavel.Core;
using Belsavel.Core.Protobuf;
using Belsavel.Game;
using Belsavel.GameEditor;
using Belsavel.UI;
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.GameEditor
{
    /// <summary>
    /// Reached elsewhere through Singleton&lt;LevelEditorUIController&gt;.Instance, which is how
    /// the warning dialog runs confirmed actions.
    /// </summary>
    public class LevelEditorUIController : Singleton<LevelEditorUIController>
    {
        /// <summary>
        /// Swatch containers, each cleared and refilled by its Populate method;
        /// OnSwatchesTabPressed leaves at most one of them visible.
        /// </summary>
        public GameObject slotsContent;
        public GameObject tilesContent;
        public GameObject propertiesContent;
        public GameObject obstaclesContent;
        public GameObject navigatorContent;
        /// <summary>
        /// Tool buttons; the active tool is the one that ToggleToolButtons made non-interactable.
        /// </summary>
        public Button paintButton;
        public Button eraseButton;
        public Button pickButton;
        /// <summary>
        /// Preview of the swatch last clicked; Reset clears it.
        /// </summary>
        public Image sample;
        public Text levelNumberText;
        public Text lastSelectedNode;
        /// <summary>
        /// Choice among local variants 1 to 3; SetLocalVariantToggle turns on the one matching
        /// _currentLocalVariant.
        /// </summary>
        public Toggle localVariant1Toggle;
        public Toggle localVariant2Toggle;
        public Toggle localVariant3Toggle;
        public Text usingLocalVariant;
        public Button navigatorTab;
        public Button slotsTab;
        public Button tilesTab;
        public Button propertiesTab;
        public Button obstaclesTab;
        /// <summary>
        /// Toaster that ShowStatusMessageToaster fills and later hides through statusTextContainer.
        /// </summary>
        public Text statusText;
        public GameObject statusTextContainer;

        /// <summary>
        /// Set when the edit or queue panel opens and cleared by save, erase, revert and variant
        /// loads; while it is set, revert and variant switches ask for confirmation first.
        /// </summary>
        bool _currentLevelDirty = false;
        public bool CurrentLevelDirty 
        {
            get
            {
                return _currentLevelDirty;
            }
            set
            {
                _currentLevelDirty = value;
            }
        }

        /// <summary>
        /// Assigned only inside the prefab loader callbacks in Awake, so these stay null until
        /// their callback has run.
        /// </summary>
        GameObject _levelWorldBrowserUI;
        GameObject _levelEditUI;
        GameObject _tileQueueUI;
        /// <summary>
        /// Null until its prefab callback runs; until then OnRevertTapped and OnLocalVariantTapped
        /// skip the dialog and act at once.
        /// </summary>
        public LevelEditorWarningDialogController warningDialogUI;

        /// <summary>
        /// Built lazily by SlotImages on first read and shared by every instance.
        /// </summary>
        static Dictionary<TileSlot.Type, string> _slotImages;

        public static readonly string DontFillImage = "dontfill.png";        
        public static readonly string DontSpreadImage = "dontspread.png";

        // Saving/Loading Restore Warning
        private int _currentLocalVariant;
        /// <summary>
        /// _currentLocalVariant (1 to 3) picks the cache file that GetCachePath returns. This field
        /// holds a variant chosen by a toggle but not yet applied, and ToggleLocal copies it over,
        /// so a cancelled confirmation leaves the current variant unchanged.
        /// </summary>
        private int _tempLocalVariant;

        // Status Text
        private CoroutineHelper _statusTextCoroutine = null;

        /// <summary>
        /// Found in Awake with FindObjectOfType; many other methods reach the board through
        /// Singleton&lt;EditorBoardController&gt;.Instance instead.
        /// </summary>
        EditorBoardController _editorBoardController;

        /// <summary>
        /// Maps slot types to their swatch image names; the map is created on first access and
        /// reused after that.
        /// </summary>
        public static Dictionary<TileSlot.Type, string> SlotImages
        {
            get
            {
                if (_slotImages == null) {
                    _slotImages = new Dictionary<TileSlot.Type, string>();
                    _slotImages.Add(TileSlot.Type.Normal, "normal.png");
                    _slotImages.Add(TileSlot.Type.Blocked, "blocked.png");
                    _slotImages.Add(TileSlot.Type.Hole, "hole.png");
                    _slotImages.Add(TileSlot.Type.Spawn, "spawn.png");
                    _slotImages.Add(TileSlot.Type.Gopher, "gopher.png");
                }
                return _slotImages;
            }
        }

        // Update is called once per frame
        void Update()
        {
            // Rewrites the node label every frame from the board's nodeX and nodeY; for example,
            // node 3,5 shows "Node" above "(3, 5)".
            lastSelectedNode.text = string.Format("Node\n({0}, {1})", Singleton<EditorBoardController>.Instance.nodeX, Singleton<EditorBoardController>.Instance.nodeY);
        }

        void Awake()
        {
            // Each prefab is created under this object's parent and hidden as soon as its callback
            // returns it; the matching field is filled only at that point.
            AppPrefabLoader.InstantiateOnObject(gameObject.transform.parent.gameObject, "LevelEditorWorldBrowserUI", delegate(GameObject loadedObject) {
                _levelWorldBrowserUI = loadedObject;
                _levelWorldBrowserUI.SetActive(false);
            });

            AppPrefabLoader.InstantiateOnObject(gameObject.transform.parent.gameObject, "LevelEditorEditUI", delegate(GameObject loadedObject) {
                _levelEditUI = loadedObject;
                _levelEditUI.SetActive(false);
            });

            AppPrefabLoader.InstantiateOnObject(gameObject.transform.parent.gameObject, "LevelEditorQueueUI", delegate(GameObject loadedObject) {
                _tileQueueUI = loadedObject;
                _tileQueueUI.SetActive(false);
            });

            AppPrefabLoader.InstantiateOnObject(gameObject.transform.parent.gameObject, "LevelEditorWarningDialogUI", delegate(GameObject loadedObject) {
                warningDialogUI = loadedObject.GetComponent<LevelEditorWarningDialogController>();
                warningDialogUI.gameObject.SetActive(false);
            });

            // Needs an EditorBoardController in the scene, because the result is dereferenced at
            // once to give its pencil a back-reference to this controller.
            _editorBoardController = (EditorBoardController) FindObjectOfType(typeof(EditorBoardController));
            _editorBoardController.pencil.editorUIController = this;
        }

        public void ConfigureLocalVariant()
        {
            // Uses the level's last chosen variant from PlayerPrefs key "Last Variant Level
            // {LevelId}", or 1 if none is stored; for example, level 12 with a stored 2 selects
            // variant 2, and the toggles are then synced.
            if (PlayerPrefs.HasKey(string.Format("Last Variant Level {0}", Singleton<EditorBoardController>.Instance.LevelId))) {
                _currentLocalVariant = PlayerPrefs.GetInt(string.Format("Last Variant Level {0}", Singleton<EditorBoardController>.Instance.LevelId));
            } else {
                _currentLocalVariant = 1;
            }

            SetLocalVariantToggle();
        }

        public void SetLocalVariantToggle()
        {
            // Any value outside 1 to 3 leaves every toggle as it is; the dialog calls this on
            // cancel to put the toggle back on the current variant.
            switch(_currentLocalVariant) {
            case 1:
                localVariant1Toggle.isOn = true;
                break;
            case 2:
                localVariant2Toggle.isOn = true;
                break;
            case 3:
                localVariant3Toggle.isOn = true;
                break;
            }
        }

        void Start()
        {
            // PopulateObstacleSwatches reads editedLevel.goal.levelType, so the board controller
            // must already hold a level at this point.
            PopulateSlotSwatches();
            PopulateTileSwatches();
            PopulatePropertySwatches();
            PopulateObstacleSwatches();

            lastSelectedNode.text = "Node\n(0, 0)";

            CurrentLevelDirty = false;

            RemoveSplash();
        }

        private void RemoveSplash()
        {
            // Fades out and removes the object tagged LoginSplash when one exists; if none is
            // found, nothing happens.
            GameObject loginSplash = GameObject.FindGameObjectWithTag("LoginSplash");
            if (loginSplash != null) {
                loginSplash.GetOrAddComponent<FadeOutAndSelfDestruct>();
            }
        }

        // Level Management
        public void Reset()
        {
            // Clears the sample preview and re-enables all three tool buttons, so none of them
            // shows as the active tool.
            sample.sprite = null;
            paintButton.interactable = true;
            eraseButton.interactable = true;
            pickButton.interactable = true;
        }

        public void UpdateLevelNumberText()
        {
            // Shows the board controller's current LevelId, for example "Level 12".
            levelNumberText.text = "Level " + _editorBoardController.LevelId.ToString();
        }

        public void OnWorldBrowserTapped()
        {
            _levelWorldBrowserUI.SetActive(true);
        }

        public void OnEditTapped()
        {
            // Opening the edit panel counts as a change, so the level is marked dirty before
            // anything is actually edited.
            _levelEditUI.SetActive(true);

            CurrentLevelDirty = true;
        }

        public void OnQueueTapped()
        {
            // Like the edit panel, opening the queue panel marks the level dirty.
            _tileQueueUI.SetActive(true);

            CurrentLevelDirty = true;
        }

        public void Revert()
        {
            // Reloads through the board controller and clears the flag; reached directly or from
            // the Revert confirmation.
            _editorBoardController.RevertLevel();

            CurrentLevelDirty = false;
        }

        public void OnRevertTapped()
        {
            // Asks for confirmation only when the dialog exists and the level is dirty; in every
            // other case it reverts at once.
            if (warningDialogUI != null) {

                if (CurrentLevelDirty) {
                    warningDialogUI.dialogType = LevelEditorWarningDialogController.EditorDialogType.Revert;
                    warningDialogUI.gameObject.SetActive(true);
                } else {
                    Revert();
                }

            } else {
                Revert();
            }
        }

        public void SaveServer()
        {
            // Runs after the ServerSave confirmation. The level is exported first, and only a
            // dirty level then has its local variant file deleted, with EraseLocal clearing the
            // flag.
            _editorBoardController.ExportLevel();

            // after saving level, erase local to stay consistent with scene
            if (CurrentLevelDirty) {
                EraseLocal();
            }
        }

        public void OnSaveServerTapped()
        {
            // Only opens the dialog; SaveServer runs when the dialog's confirm button is pressed.
            warningDialogUI.dialogType = LevelEditorWarningDialogController.EditorDialogType.ServerSave;
            warningDialogUI.gameObject.SetActive(true);
        }

        // local variant operations

        public void EraseLocal()
        {
            // Reached from the LocalErase confirmation and after a dirty server save; it deletes
            // this variant's cache file and hides the local-variant indicator.
            EraseLocalVariantData();

            CurrentLevelDirty = false;
        }

        public void OnEraseLocalTapped()
        {
            // Only opens the dialog; EraseLocal runs on confirm.
            warningDialogUI.dialogType = LevelEditorWarningDialogController.EditorDialogType.LocalErase;
            warningDialogUI.gameObject.SetActive(true);
        }

        public void SaveLocal()
        {
            // Writes editedLevel to this variant's file; the flag is cleared even when a cache
            // exception was swallowed.
            SaveLocalVariantData();

            CurrentLevelDirty = false;
        }

        public void OnSaveLocalTapped()
        {
            // Only opens the dialog; SaveLocal runs on confirm.
            warningDialogUI.dialogType = LevelEditorWarningDialogController.EditorDialogType.LocalSave;
            warningDialogUI.gameObject.SetActive(true);
        }

        public void OnPlayTapped()
        {
            _editorBoardController.PlayLevel();
        }

        public void OnUndoTapped()
        {
            // Undo and redo are handed straight to the board controller.
            _editorBoardController.Undo();
        }

        public void OnRedoTapped()
        {
            _editorBoardController.Redo();
        }

        // Local Variant Management
        private string GetCachePath()
        {
            // Builds one file per level and variant under the persistent data path; for example,
            // level 12, variant 2 gives "<persistent path>/level_12_variant2.pb".
            return DeviceUtils.Instance.PersistentDataPath + string.Format("/level_{0}_variant{1}", Singleton<EditorBoardController>.Instance.LevelId, _currentLocalVariant) + ".pb";
        }

        private void EraseLocalVariantData()
        {
            ProtobufCache<AppLevelMessage> levelCache = new ProtobufCache<AppLevelMessage>(GetCachePath());
            try {
                // Any ProtobufCacheException from the delete is swallowed, and the indicator is
                // hidden either way.
                levelCache.DeleteCache();
            } catch (ProtobufCacheException) {
                // ignored
            }

            usingLocalVariant.gameObject.SetActive(false);
        }

        private void SaveLocalVariantData()
        {
            ProtobufCache<AppLevelMessage> levelCache = new ProtobufCache<AppLevelMessage>(GetCachePath());
            try {
                // Any ProtobufCacheException from the write is swallowed, and the indicator is
                // shown either way.
                levelCache.WriteToCache(Singleton<EditorBoardController>.Instance.editedLevel);
            } catch (ProtobufCacheException) {
                // ignored
            }

            usingLocalVariant.gameObject.SetActive(true);
        }

        public void LoadLocalVariantData()
        {
            ProtobufCache<AppLevelMessage> levelCache = new ProtobufCache<AppLevelMessage>(GetCachePath());
            // A non-null result replaces editedLevel and is loaded onto a reset board; null starts
            // a fresh level board. In both cases the board now matches its source, so the flag is
            // cleared.
            AppLevelMessage level = levelCache.ReadFromCache();

            if (level != null) {
                // load from cache
                Singleton<EditorBoardController>.Instance.editedLevel = level;
                Singleton<EditorBoardController>.Instance.Reset();
                Singleton<EditorBoardController>.Instance.LoadLevel();

                usingLocalVariant.gameObject.SetActive(true);
            } else {
                // setup new level board
                Singleton<EditorBoardController>.Instance.SetupForNewLevel();
                Singleton<EditorBoardController>.Instance.LoadLevel();

                usingLocalVariant.gameObject.SetActive(false);
            }

            CurrentLevelDirty = false;
        }

        public void ToggleLocal()
        {
            // Commits the pending variant and stores it in PlayerPrefs so ConfigureLocalVariant
            // restores it later, then loads that variant's data over any unsaved edits.
            _currentLocalVariant = _tempLocalVariant;

            PlayerPrefs.SetInt(string.Format("Last Variant Level {0}", Singleton<EditorBoardController>.Instance.LevelId), _currentLocalVariant);

            LoadLocalVariantData();
        }

        public void OnLocalVariantTapped(Toggle variant)
        {
            // Events from a toggle turning off are ignored, so only the newly selected toggle
            // acts. A toggle that is none of the three keeps the previous pending value.
            // Cancelling the LocalToggle dialog puts the toggles back on the current variant.
            if (variant.isOn) {
                if (variant == localVariant1Toggle) {
                    _tempLocalVariant = 1;
                } else if (variant == localVariant2Toggle) {
                    _tempLocalVariant = 2;
                } else if (variant == localVariant3Toggle) {
                    _tempLocalVariant = 3;
                }

                if (warningDialogUI != null) {

                    if (CurrentLevelDirty) {
                        warningDialogUI.dialogType = LevelEditorWarningDialogController.EditorDialogType.LocalToggle;
                        warningDialogUI.gameObject.SetActive(true);
                    } else {
                        ToggleLocal();
                    }

                } else {
                    ToggleLocal();
                }
            }
        }

        // Board Building
        private void DeactivateSwatchContent()
        {
            // Hides every swatch container so the tab handler can show just the one for the
            // pressed tab.
            if (slotsContent.activeSelf) {
                slotsContent.SetActive(false);
            }

            if (navigatorContent.activeSelf) {
                navigatorContent.SetActive(false);
            }

            if (tilesContent.activeSelf) {
                tilesContent.SetActive(false);
            }

            if (propertiesContent.activeSelf) {
                propertiesContent.SetActive(false);
            }

            if (obstaclesContent.activeSelf) {
                obstaclesContent.SetActive(false);
            }
        }

        public void OnSwatchesTabPressed(Button tab)
        {
            DeactivateSwatchContent();

            // A tab matching none of the five buttons leaves all containers hidden.
            if (tab == navigatorTab) {
                navigatorContent.SetActive(true);
            } else if (tab == slotsTab) {
                slotsContent.SetActive(true);
            } else if (tab == tilesTab) {
                tilesContent.SetActive(true);
            } else if (tab == propertiesTab) {
                propertiesContent.SetActive(true);
            } else if (tab == obstaclesTab) {
                obstaclesContent.SetActive(true);
            }
        }

        // Tool Buttons
        public void ToggleToolButtons(Button button)
        {
            // Re-enables all three buttons, then disables the pressed one to mark it as the active
            // tool; swatch clicks pass paintButton.
            paintButton.interactable = true;
            eraseButton.interactable = true;
            pickButton.interactable = true;

            button.interactable = false;
        }

        public void OnPaintTapped()
        {
            // Sets only the board's tool type; button states are handled separately by
            // ToggleToolButtons.
            _editorBoardController.ToolTypeObject = EditorBoardController.ToolType.Pencil;
        }

        public void OnEraseTapped()
        {
            _editorBoardController.ToolTypeObject = EditorBoardController.ToolType.Eraser;
        }

        public void OnPickTapped()
        {
            _editorBoardController.ToolTypeObject = EditorBoardController.ToolType.Picker;
        }

        public void ShowStatusMessageToaster(string message, float hideDelay = 3.0f)
        {
            // A running toaster timer is stopped first so it cannot hide the new message early.
            // Its callback then gets manualStop true and leaves the container visible. With the
            // default delay, the message hides 3 seconds after the last call.
            if (_statusTextCoroutine != null) {
                _statusTextCoroutine.Stop();
            }

            statusText.text = message;
            statusTextContainer.SetActive(true);

            _statusTextCoroutine = CoroutineHelper.DoAfterDelay(hideDelay, delegate(bool manualStop) {
                if (!manualStop) {
                    statusTextContainer.SetActive(false);
                }

                // Cleared on both paths so the next call sees no timer pending.
                _statusTextCoroutine = null;
            });
        }

        // Swatches
        // slots
        void PopulateSlotSwatches()
        {
            LevelEditUtils.ClearContainer(slotsContent);

            // Adds one swatch per TileSlot.Type value, in enum order, then the don't-fill and
            // don't-spread tools. A type missing from SlotImages gets the lookup's default name,
            // and a null name gives a swatch with no sprite.
            Array slotTypes = Enum.GetValues(typeof(TileSlot.Type));
            foreach (TileSlot.Type slotType in slotTypes) {
                AddSlotSwatch(new BoardToolTileSlotType(slotType), SlotImages.GetValueOrDefault(slotType));
            }

            AddSlotSwatch(new BoardToolTileSlotDontFill(), DontFillImage);
            AddSlotSwatch(new BoardToolTileSlotDontSpread(), DontSpreadImage);
        }

        void AddSlotSwatch(IBoardTool tool, string imageName)
        {
            AddSwatch(slotsContent, tool, imageName);
        }

        // tiles
        void PopulateTileSwatches()
        {
            LevelEditUtils.ClearContainer(tilesContent);

            List<AppTileMessage> tileMessages = LevelEditUtils.TileMessages();
            foreach (AppTileMessage tileMessage in tileMessages) {
                IBoardTool newTool;
                // Colored tiles carry a color, and special tiles carry a color and a special type;
                // any other primary type is logged and gets a null tool.
                TilePrimaryPropertyType primaryPropertyType = (TilePrimaryPropertyType)tileMessage.primary.type;
                switch (primaryPropertyType) {
                    case TilePrimaryPropertyType.Colored:
                        newTool = new BoardToolTileColoredTile((Tile.Color)tileMessage.primary.colored.color);
                        break;
                    case TilePrimaryPropertyType.Special:
                        newTool = new BoardToolTileColoredSpecialTile((Tile.Color)tileMessage.primary.special.tileColor, (SpecialTileType)tileMessage.primary.special.specialType);
                        break;
                    default:
                        Debug.Log("Invalid Tile Swatch");
                        newTool = null;
                        break;
                }
                AddTileSwatch(newTool, LevelEditorIngredientName.IngredientNameForAppTileMessage(tileMessage));
            }
        }

        void AddTileSwatch(IBoardTool tool, string imageName)
        {
            AddSwatch(tilesContent, tool, imageName);
        }

        // properties
        void PopulatePropertySwatches()
        {
            LevelEditUtils.ClearContainer(propertiesContent);

            // The eraser comes first and has no image name, so its swatch shows an empty sprite.
            IBoardTool newTool = new BoardToolTileSlotPropertyEraser();
            AddPropertySwatch(newTool, null);

            TileSlotPropertyType[] propertyTypes = {
                TileSlotPropertyType.Trapped,
                TileSlotPropertyType.Wall,
                TileSlotPropertyType.Portal,
                TileSlotPropertyType.Butterfly,
                TileSlotPropertyType.Honey
            };
            foreach (TileSlotPropertyType propertyType in propertyTypes) {
                // Portal and Wall both use BoardToolTileSlotPropertyWall, which is given the
                // property type.
                switch (propertyType) {
                    case TileSlotPropertyType.Portal:
                    case TileSlotPropertyType.Wall:
                        newTool = new BoardToolTileSlotPropertyWall(propertyType);
                        break;
                    case TileSlotPropertyType.Honey:
                        newTool = new BoardToolTileSlotPropertyHoney();
                        break;
                    case TileSlotPropertyType.Trapped:
                        newTool = new BoardToolTileSlotPropertyTrapped();
                        break;
                    case TileSlotPropertyType.Butterfly:
                        newTool = new BoardToolTileSlotPropertyButterfly();
                        break;
                    default:
                        Debug.Log("Invalid Property Swatch");
                        newTool = null;
                        break;
                }
                AddPropertySwatch(newTool, LevelEditorIngredientName.IngredientNameForBasicSlotProperty(propertyType));
            }

            // plates
            Array plateTypes = Enum.GetValues(typeof(TileSlotPropertyPlate.PlateType));
            // Adds one swatch per PlateType value, passed to the tool as its integer value.
            foreach (TileSlotPropertyPlate.PlateType plateType in plateTypes) {
                AddPropertySwatch(new BoardToolTileSlotPropertyPlate((int)plateType), LevelEditorIngredientName.IngredientImagePlate(plateType));
            }
        }

        void AddPropertySwatch(IBoardTool tool, string imageName)
        {
            AddSwatch(propertiesContent, tool, imageName);
        }

        // obstacles
        void PopulateObstacleSwatches()
        {
            LevelEditUtils.ClearContainer(obstaclesContent);

            // The obstacle list depends on the edited level's type, so these swatches match the
            // level held when Start ran.
            LevelType levelType = Singleton<EditorBoardController>.Instance.editedLevel.goal.levelType;
            List<AppTileMessage> obstacleMessages = LevelEditUtils.ObstacleMessagesForLevelType(levelType);
            foreach (AppTileMessage obstacleMessage in obstacleMessages) {
                IBoardTool newTool;
                TilePrimaryPropertyType primaryPropertyType = (TilePrimaryPropertyType)obstacleMessage.primary.type;
                switch (primaryPropertyType) {
                    // All eight breakable variants share one tool that takes the breakable color
                    // and the raw primary type.
                    case TilePrimaryPropertyType.Basic:
                    case TilePrimaryPropertyType.LockedHard:
                    case TilePrimaryPropertyType.LockedSuperHard:
                    case TilePrimaryPropertyType.LockedSuperHardest:
                    case TilePrimaryPropertyType.Undefined4:
                    case TilePrimaryPropertyType.Undefined5:
                    case TilePrimaryPropertyType.Undefined6:
                    case TilePrimaryPropertyType.Undefined7:
                        newTool = new BoardToolTilePropertyBreakable(obstacleMessage.primary.breakable.color, obstacleMessage.primary.type);
                        break;
                    case TilePrimaryPropertyType.Alarm:
                        newTool = new BoardToolTilePropertyAlarm(obstacleMessage.primary.alarm.value, obstacleMessage.primary.alarm.maxValue);
                        break;
                    case TilePrimaryPropertyType.Morph:
                        newTool = new BoardToolTilePropertyMorph(obstacleMessage.primary.morph.color);
                        break;
                    case TilePrimaryPropertyType.Vortex:
                        newTool = new BoardToolTilePropertyVortex(obstacleMessage.primary.vortex.count, obstacleMessage.primary.vortex.color, obstacleMessage.primary.vortex.tileSlotPropertyType);
                        break;
                    case TilePrimaryPropertyType.DisablingTile:
                        // Disabling and growing tiles pass the whole obstacle message to a generic
                        // add tool.
                        newTool = new BoardToolTileAdd(obstacleMessage);
                        break;
                    case TilePrimaryPropertyType.GrowingTile:
                        newTool = new BoardToolTileAdd(obstacleMessage);
                        break;
                    default:
                        // Unrecognised types still get a generic add tool built from the message,
                        // and the log line is written as well.
                        newTool = new BoardToolTileAdd(obstacleMessage);
                        Debug.Log("Invalid Obstacle Swatch");
                        break;
                }
                AddObstaclesSwatch(newTool, LevelEditorIngredientName.IngredientNameForAppTileMessage(obstacleMessage));
            }
        }

        void AddObstaclesSwatch(IBoardTool tool, string imageName)
        {
            AddSwatch(obstaclesContent, tool, imageName);
        }

        // swatch creation
        void AddSwatch(GameObject container, IBoardTool tool, string imageName)
        {
            // Each swatch is a prefab instance created inside the container; its image and click
            // handler are set up in the loader callback, which captures tool and imageName.
            AppPrefabLoader.InstantiateOnObject(container, "LevelEditorSwatch", delegate(GameObject loadedObject) {
                Image image = loadedObject.GetComponentInChildren<Image>();
                if (imageName == null) {
                    image.sprite = null;
                } else {
                    image.AsyncLoadSprite(imageName);
                }

                Button button = loadedObject.GetComponentInChildren<Button>();
                // A click loads this swatch's tool into the pencil, copies the image to the sample
                // preview and marks paint as the active tool button.
                button.onClick.AddListener( () => {
                    _editorBoardController.SetupPencilWithBoardTool(tool);

                    // NUANCE: You have to set the image for the sample first otherwise it will get overridden by the loadedObject.image
                    if (imageName == null) {
                        sample.sprite = null;
                    } else {
                        sample.AsyncLoadSprite(imageName);
                    }

                    ToggleToolButtons(paintButton);
                } );
            });
        }

        public IBoardTool GetBoardToolForSlot(EditorTileSlot slot)
        {
            // Works in reverse of the swatches: it rebuilds the tool that would paint the tile now
            // in the slot, returning null for an empty slot or an unrecognised primary type.
            if (!slot.HasTile()) {
                return null;
            }

            IBoardTool newTool;
            TilePrimaryPropertyType propertyType = slot.TileObject.PrimaryProperty.PropertyType();
            switch (propertyType) {
                case TilePrimaryPropertyType.Colored:
                    TilePrimaryPropertyColored coloredMessage = (TilePrimaryPropertyColored)slot.TileObject.PrimaryProperty;
                    newTool = new BoardToolTileColoredTile((Tile.Color)coloredMessage.message.color);
                    break;
                case TilePrimaryPropertyType.Special:
                    TilePrimaryPropertySpecial specialMessage = (TilePrimaryPropertySpecial)slot.TileObject.PrimaryProperty;
                    newTool = new BoardToolTileColoredSpecialTile((Tile.Color)specialMessage.message.tileColor, (SpecialTileType)specialMessage.message.specialType);
                    break;
                case TilePrimaryPropertyType.Basic:
                case TilePrimaryPropertyType.LockedHard:
                case TilePrimaryPropertyType.LockedSuperHard:
                case TilePrimaryPropertyType.LockedSuperHardest:
                case TilePrimaryPropertyType.Undefined4:
                case TilePrimaryPropertyType.Undefined5:
                case TilePrimaryPropertyType.Undefined6:
                case TilePrimaryPropertyType.Undefined7:
                    TilePrimaryPropertyBreakable breakableMessage = (TilePrimaryPropertyBreakable)slot.TileObject.PrimaryProperty;
                    // Passes the slot's own primary type as an int so the tool recreates the same
                    // breakable variant.
                    newTool = new BoardToolTilePropertyBreakable(breakableMessage.message.color, (int)slot.TileObject.PrimaryProperty.PropertyType());
                    break;
                case TilePrimaryPropertyType.Alarm:
                    TilePrimaryPropertyAlarm alarmMessage = (TilePrimaryPropertyAlarm)slot.TileObject.PrimaryProperty;
                    newTool = new BoardToolTilePropertyAlarm(alarmMessage.message.value, alarmMessage.message.maxValue);
                    break;
                case TilePrimaryPropertyType.Morph:
                    TilePrimaryPropertyMorph morphMessage = (TilePrimaryPropertyMorph)slot.TileObject.PrimaryProperty;
                    newTool = new BoardToolTilePropertyMorph(morphMessage.message.color);
                    break;
                case TilePrimaryPropertyType.Vortex:
                    TilePrimaryPropertyVortex vortexMessage = (TilePrimaryPropertyVortex)slot.TileObject.PrimaryProperty;
                    newTool = new BoardToolTilePropertyVortex(vortexMessage.message.count, vortexMessage.message.color, vortexMessage.message.tileSlotPropertyType);
                    break;
                case TilePrimaryPropertyType.DisablingTile:
                    // These types carry no payload, so a fresh message with only the type set is
                    // wrapped in an AppTileMessage.
                    var disablingTilemessage = new TilePrimaryPropertyMessage();
                    disablingTilemessage.SetProperty(TilePrimaryPropertyType.DisablingTile, null);
                    newTool = new BoardToolTileAdd(new AppTileMessage{primary = disablingTilemessage});
                    break;
                case TilePrimaryPropertyType.GrowingTile:
                    var growingTilemessage = new TilePrimaryPropertyMessage();
                    growingTilemessage.SetProperty(TilePrimaryPropertyType.GrowingTile, null);
                    newTool = new BoardToolTileAdd(new AppTileMessage{primary = growingTilemessage});
                    break;
                default:
                    Debug.Log("Invalid Tile Swatch");
                    newTool = null;
                    break;
            }

            return newTool;
        }
    }
}
