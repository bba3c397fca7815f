/*
 * Drives the level editor scene. It keeps an editable copy of the selected level's layout, applies
 * touch input to board slots through the current tool, and writes each change back into that copy.
 * In Update a touch becomes a slot through a physics raycast, and the active tool edits that slot.
 * UpdateEditedLevelSlots then copies the slot's state into editedLevel, and a history checkpoint
 * is stored in the shared SavedState. LoadLevel rebuilds the board from the stored level data with
 * editedLevel swapped in, so undo, redo, revert and level switches all work by replacing
 * editedLevel and reloading. PlayLevel hands the copy to the play scene, and ExportLevel sends it
 * to the server.
 */
using Belsavel.Core;
using Belsavel.Core.API;
using Belsavel.Game;
using Belsavel.Puzzle;
using Belsavel.UI;
using System.Collections.Generic;
using Belsavel.InputHandling;
using Belsavel.Core.Initialization;
using UnityEngine;
using Belsavel.Levels;

namespace Belsavel.GameEditor
{
    /// <summary>
    /// Used as a scene-wide singleton, and receives the results of the save request made by
    /// ExportLevel.
    /// </summary>
    [System.Serializable]
    public class EditorBoardController : Singleton<EditorBoardController>, IAPIRequestObserver
    {
        /// <summary>
        /// None leaves no tool active, so Update ignores touches.
        /// </summary>
        public enum ToolType { None, Eraser, Pencil, Picker }
        public bool disabled;

        public AppPuzzleBoard board;

        /// <summary>
        /// Set through ToolTypeObject, which maps the enum onto one of the three tool instances
        /// below.
        /// </summary>
        public ITool selectedTool;
        [SerializeField]
        private ToolType _toolType;
        /// <summary>
        /// Setting this picks the matching tool instance; None, or any value other than the three
        /// tools, clears selectedTool.
        /// </summary>
        public ToolType ToolTypeObject
        {
            get
            {
                return _toolType;
            }
            set
            {
                _toolType = value;

                switch (_toolType)
                {
                    case ToolType.Pencil:
                        selectedTool = pencil;
                        break;

                    case ToolType.Eraser:
                        selectedTool = eraser;
                        break;

                    case ToolType.Picker:
                        selectedTool = picker;
                        break;

                    default:
                        selectedTool = null;
                        break;
                }
            }
        }

        public ToolEraser eraser = new ToolEraser();
        public ToolPencil pencil = new ToolPencil();
        public ToolPicker picker = new ToolPicker();

        /// <summary>
        /// Id of the level being edited; it keys the level data dictionary read by
        /// _CurrentLevelData.
        /// </summary>
        [SerializeField]
        private int _levelId;
        /// <summary>
        /// Last id applied through LevelId; zero means nothing has been loaded yet.
        /// </summary>
        private int _loadedId;

        public int LevelId
        {
            get
            {
                return _levelId;
            }
            set
            {
                // Assigning the id that is already loaded does nothing, so the board is not
                // rebuilt needlessly.
                if (value != _loadedId)
                {
                    _levelId = value;
                    // On the first assignment (_loadedId still 0) the board is not rebuilt here,
                    // because Start either calls SetupForNewLevel and LoadLevel itself or loads a
                    // level carried over from play.
                    if (_loadedId != 0)
                    {
                        board.Clear();
                        SetupForNewLevel();
                        LoadLevel();
                    }

                    _loadedId = value;

                    Singleton<LevelEditorUIController>.Instance.UpdateLevelNumberText();
                    Singleton<LevelEditorUIController>.Instance.ConfigureLocalVariant();

                    // Remembered so that Start can reopen this level the next time the editor
                    // opens without a level chosen in the game.
                    PlayerPrefs.SetInt("Editor - Last Selected Level", value);
                }
            }
        }

        /// <summary>
        /// Working copy of the level's layout; every edit, undo step, play and save reads or
        /// replaces this object rather than the stored level data.
        /// </summary>
        public AppLevelMessage editedLevel;
        /// <summary>
        /// Grid coordinates of the slot most recently touched by a tool.
        /// </summary>
        public int nodeX, nodeY;

        /// <summary>
        /// Slot already handled in the current drag, so moving within one slot applies the tool
        /// only once; it is cleared when the touch ends.
        /// </summary>
        EditorTileSlot _lastTileSlot;

        /// <summary>
        /// Looks up the stored data for LevelId; the cast expects the dictionary to hold
        /// AppLevelDataMessage entries.
        /// </summary>
        private AppLevelDataMessage _CurrentLevelData
        {
            get
            {
                return (AppLevelDataMessage)GameContextModel<ILevelDataDictionaryMessage, PuzzleLevelDataDictionary>.Instance[LevelId];
            }
        }

        void Awake()
        {
            // The board component must sit on the same GameObject. It is initialized with editor
            // initializer and factories, and an offset of (-4, -4).
            board = GetComponent<AppPuzzleBoard>();
            board.Initialize(new EditorBoardInitializer(), null, null, null, new EditorTileSlotFactory(), new EditorTileFactory(), new Vector2(-4, -4));
        }

        // Use this for initialization
        void Start()
        {
            // A nonzero level here means the editor is returning from the play scene started by
            // PlayLevel.
            int selectedFromGame = Singleton<SavedState>.Instance.selectedLevel;

            Singleton<ViewPresentationManager>.Instance.Initialize();

            // A fresh entry into the editor opens the last level used, or level 1, and starts a
            // new history from that level's stored data.
            if (selectedFromGame == 0)
            {
                if (PlayerPrefs.HasKey("Editor - Last Selected Level"))
                {
                    LevelId = PlayerPrefs.GetInt("Editor - Last Selected Level");
                }
                else
                {
                    LevelId = 1;
                }

                SetupForNewLevel();
                LoadLevel();
            }
            else
            {
                // When returning from play, this restores the edited copy and dirty flag that
                // PlayLevel stashed, so unsaved edits survive the round trip; the undo history in
                // SavedState is not reset.
                LevelId = selectedFromGame;

                if(Singleton<SavedState>.Instance.editedLevel != null)
                {
                    editedLevel = Singleton<SavedState>.Instance.editedLevel;
                }
                
                Singleton<LevelEditorUIController>.Instance.CurrentLevelDirty = Singleton<SavedState>.Instance.levelDataIsDirty;

                LoadLevel();
                Reset();
            }
        }

        /// <summary>
        /// Returns the UI and tools to a neutral state: no tool selected, the pencil cleared, and
        /// the node coordinates at zero.
        /// </summary>
        public void Reset()
        {
            Singleton<LevelEditorUIController>.Instance.Reset();
            ToolTypeObject = ToolType.None;
            pencil.Reset();
            nodeX = 0;
            nodeY = 0;
        }

        /// <summary>
        /// Starts editing from the stored level: a new AppLevelMessage built from it becomes
        /// editedLevel, and the history is reset and given that message as its first checkpoint.
        /// </summary>
        public void SetupForNewLevel()
        {
            editedLevel = new AppLevelMessage(_CurrentLevelData.GetAppLevel());
            Singleton<SavedState>.Instance.slotHistory.Reset();
            Singleton<SavedState>.Instance.slotHistory.AddCheckpoint(new EditorHistoryObject(editedLevel));
            Reset();
        }

        /// <summary>
        /// Called when the save request from ExportLevel succeeds; shows a toast for three seconds.
        /// </summary>
        public void OnAPIRequestSuccess(IAPIRequest request, ResponseMessage response)
        {
            Singleton<LevelEditorUIController>.Instance.ShowStatusMessageToaster("Save Successful", 3f);
        }

        /// <summary>
        /// On a failed save, opens the warning dialog in its server-save-error mode.
        /// </summary>
        public void OnAPIRequestError(IAPIRequest request, ResponseMessage response)
        {
            Singleton<LevelEditorUIController>.Instance.warningDialogUI.dialogType = LevelEditorWarningDialogController.EditorDialogType.ServerSaveError;
            Singleton<LevelEditorUIController>.Instance.warningDialogUI.gameObject.SetActive(true);
        }

        /// <summary>
        /// Rebuilds the board from a new AppLevelDataMessage made from the stored data, with
        /// editedLevel set as its layout, so the dictionary entry itself is not given the edits.
        /// </summary>
        public void LoadLevel()
        {
            board.Clear();
            AppLevelDataMessage display = new AppLevelDataMessage(_CurrentLevelData);
            display.SetAppLevel(editedLevel);

            board.SetupForLevel(display);
        }

        void Update()
        {
            if (disabled)
            {
                return;
            }

            if (selectedTool == null)
            {
                return;
            }
            // Reapplying the enum every frame keeps selectedTool in step when _toolType is changed
            // directly through the serialized field.
            ToolTypeObject = _toolType;

			Vector2 touchPosition = TouchInput.TouchPosition;
            TouchPhase phase = TouchInput.Phase;
            EditorTileSlot touchedSlot;

            switch (phase)
            {
                // A touch down or drag applies the tool once per newly entered slot. If the tool
                // reports that the slot changed, the slot is written into editedLevel and a
                // checkpoint is saved, so each slot changed during a drag becomes its own undo
                // step.
                case TouchPhase.Began:
                case TouchPhase.Moved:
                    touchedSlot = TileSlotAtPosition(touchPosition);
                    if (touchedSlot != null && touchedSlot != _lastTileSlot)
                    {
                        selectedTool.TouchMovedOnSlot(touchedSlot);

                        if (selectedTool.UpdatesSlot() == true)
                        {
                            UpdateEditedLevelSlots(touchedSlot);
                            Singleton<SavedState>.Instance.slotHistory.AddCheckpoint(new EditorHistoryObject(editedLevel));
                        }

                        _lastTileSlot = touchedSlot;
                        nodeX = touchedSlot.X;
                        nodeY = touchedSlot.Y;
                    }
                    break;

                // Ending the touch forgets the last slot, so the next touch on that same slot
                // applies the tool again.
                case TouchPhase.Ended:
                case TouchPhase.Canceled:
                    _lastTileSlot = null;
                    break;
            }

            // Tools that act on release get a separate call for the slot under the lifted touch,
            // followed by the same write-back and checkpoint.
            if (TouchInput.IsTouchUp && selectedTool.UpdatesOnTouchUp())
            {
                touchedSlot = TileSlotAtPosition(touchPosition);
                if (touchedSlot != null)
                {
                    selectedTool.TouchUpOnSlot(touchedSlot);
                    if (selectedTool.UpdatesSlot() == true)
                    {
                        UpdateEditedLevelSlots(touchedSlot);
                        Singleton<SavedState>.Instance.slotHistory.AddCheckpoint(new EditorHistoryObject(editedLevel));
                    }
                }
            }
        }

        /// <summary>
        /// Returns the editor slot under a screen point. It returns null when the ray from the main
        /// camera hits nothing, or when it hits an object not tagged Slot.
        /// </summary>
        public EditorTileSlot TileSlotAtPosition(Vector2 position)
        {
            Ray ray = Camera.main.ScreenPointToRay(position);
            RaycastHit hit = new RaycastHit();

            if (!Physics.Raycast(ray, out hit))
            {
                return null;
            }

            GameObject go = hit.collider.gameObject;
            if (!go.CompareTag("Slot"))
            {
                return null;
            }

            EditorTileSlot slot = go.GetComponent<EditorTileSlot>();
            return slot;
        }

        /// <summary>
        /// Sends the edited level to the server with its name, comments, id and serialized layout;
        /// the result comes back through OnAPIRequestSuccess or OnAPIRequestError, because this
        /// controller is the observer.
        /// </summary>
        public void ExportLevel()
        {
            SaveEditedLevelDataMessage message = new SaveEditedLevelDataMessage();

            message.name = editedLevel.editorLevelMessage.name;
            message.comments = editedLevel.editorLevelMessage.comments;
            message.levelId = LevelId;
            message.levelJson = editedLevel.Serialize();

            ProtobufInit.Initialize(true);
            RequestBuilder builder = new RequestBuilder(message);
            builder.WithObserver(this).Perform();

            Singleton<LevelEditorUIController>.Instance.ShowStatusMessageToaster("Saving to Server...", 3f);
        }

        /// <summary>
        /// Finds every message slot with the same x and y as the board slot and overwrites its
        /// type, flags, properties and tile from the board. The level is marked dirty afterwards
        /// even if no slot matched.
        /// </summary>
        public void UpdateEditedLevelSlots(EditorTileSlot slot)
        {
            foreach (AppTileSlotMessage tileslot in Singleton<EditorBoardController>.Instance.editedLevel.slots)
            {
                if (tileslot.tileSlot.x == slot.X && tileslot.tileSlot.y == slot.Y)
                {
                    tileslot.type = (int)slot.SlotType;
                    tileslot.dontFill = slot.DontFill;
                    tileslot.dontSpread = slot.DontSpread;

                    // Properties are rebuilt from scratch, so any removed on the board do not
                    // linger in the message.
                    tileslot.properties = new TileSlotPropertiesMessage();
                    foreach (KeyValuePair<TileSlotPropertyType, TileSlotProperty> pair in slot.properties)
                    {
                        tileslot.properties.Add(pair.Key, pair.Value.MessageCopy());
                    }

                    // Only the tile's primary property is stored; an empty slot sets the message
                    // tile to null.
                    if(slot.HasTile() == true)
                    {
                        AppTileMessage tileMessage = new AppTileMessage();
                        tileMessage.primary.SetProperty(slot.TileObject.PrimaryProperty.PropertyType(), slot.TileObject.PrimaryProperty.MessageCopy());
                        tileslot.tileSlot.tile = tileMessage;
                    }
                    else
                    {
                        tileslot.tileSlot.tile = null;
                    }
                }
            }

            Singleton<LevelEditorUIController>.Instance.CurrentLevelDirty = true;
        }

        /// <summary>
        /// Changes the row count of editedLevel without reloading the board. Going from 9 rows to 7
        /// removes every slot with y of 7 or 8. Going from 7 to 9 appends new slots for rows 7 and
        /// 8 across every board column.
        /// </summary>
        public void UpdateBoardSize(int newBoardHeight)
        {
            int oldHeight = editedLevel.height;
            editedLevel.height = newBoardHeight;

            if (editedLevel.height < oldHeight)
            {
                // remove rows
                editedLevel.slots.RemoveAll(slot => slot.tileSlot.y >= editedLevel.height);
            }
            else if (editedLevel.height > oldHeight)
            {
                // add rows
                for (int y = oldHeight; y < editedLevel.height; y++)
                {
                    // The column count comes from the live board, not from editedLevel.
                    for (int x = 0; x < board.Width; x++)
                    {
                        AppTileSlotMessage newslot = new AppTileSlotMessage();
                        newslot.tileSlot.x = x;
                        newslot.tileSlot.y = y;
                        editedLevel.slots.Add(newslot);
                    }
                }
            }
        }

        /// <summary>
        /// Discards all edits by rebuilding editedLevel from the stored level; the undo history is
        /// left as it is.
        /// </summary>
        public void RevertLevel()
        {
            editedLevel = new AppLevelMessage(_CurrentLevelData.GetAppLevel());
            LoadLevel();
        }

        /// <summary>
        /// Stores what the play scene and the return trip need in SavedState, then switches to the
        /// play scene; Start reads these values back when the editor reopens.
        /// </summary>
        public void PlayLevel()
        {
            Singleton<SavedState>.Instance.selectedLevel = LevelId;
            Singleton<SavedState>.Instance.editedLevel = editedLevel;
            Singleton<SavedState>.Instance.levelDataIsDirty = Singleton<LevelEditorUIController>.Instance.CurrentLevelDirty;
            Singleton<SavedState>.Instance.postGameScene = "EditorScene";

            SceneManagerUtils.LoadScene("EditorGameScene");
        }

        /// <summary>
        /// Steps back one history checkpoint; the board is rebuilt from a new AppLevelMessage made
        /// from that checkpoint's message.
        /// </summary>
        public void Undo()
        {
            EditorHistoryObject historyState = Singleton<SavedState>.Instance.slotHistory.Undo<EditorHistoryObject>();
            LoadLevelFromHistory(historyState);
        }

        /// <summary>
        /// Steps forward one history checkpoint and rebuilds the board the same way as Undo.
        /// </summary>
        public void Redo()
        {
            EditorHistoryObject historyState = Singleton<SavedState>.Instance.slotHistory.Redo<EditorHistoryObject>();
            LoadLevelFromHistory(historyState);
        }

        private void LoadLevelFromHistory(EditorHistoryObject historyObject)
        {
            editedLevel = new AppLevelMessage(historyObject.message);
            LoadLevel();
        }

        /// <summary>
        /// Switches to the pencil and hands it the chosen board tool to place.
        /// </summary>
        public void SetupPencilWithBoardTool(IBoardTool tool)
        {
            ToolTypeObject = ToolType.Pencil;
            pencil.SetupWithBoardTool(tool);
        }

        /// <summary>
        /// Ids with no entry in the level data dictionary are ignored.
        /// </summary>
        public void SelectLevel(int levelId)
        {
            if (GameContextModel<Belsavel.Levels.ILevelDataDictionaryMessage, PuzzleLevelDataDictionary>.Instance[levelId] != null)
            {
                LevelId = levelId;
            }
        }

        /**
         * Creates an empty 9x9 level after the highest regular level,
         * in the same region and page as that level, and selects it
         */
        public void CreateNewLevel()
        {
            AppLevelMessage newlevel = new AppLevelMessage();

            // If the highest regular level is 120, the new level gets id 121, and its region and
            // page are read from entry 120.
            int newlevelid = GameContextModel<Belsavel.Levels.ILevelDataDictionaryMessage, PuzzleLevelDataDictionary>.Instance.HighestRegularLevelId() + 1;

            newlevel.height = 9;

            // Fills all 81 slots of the grid as Normal slots with no tile.
            for (int row = 0; row < 9; row++)
            {
                for (int col = 0; col < 9; col++)
                {
                    AppTileSlotMessage newslot = new AppTileSlotMessage();
                    newslot.tileSlot.x = row;
                    newslot.tileSlot.y = col;
                    newslot.type = (int)TileSlot.Type.Normal;

                    newlevel.slots.Add(newslot);
                }
            }

            AppLevelDataMessage data = new AppLevelDataMessage ();
            data.levelData.levelId = newlevelid;
            data.levelData.regionId = GameContextModel<Belsavel.Levels.ILevelDataDictionaryMessage, PuzzleLevelDataDictionary>.Instance[newlevelid - 1].LevelData.regionId;
            data.levelData.pageId = GameContextModel<Belsavel.Levels.ILevelDataDictionaryMessage, PuzzleLevelDataDictionary>.Instance[newlevelid - 1].LevelData.pageId;
            data.SetAppLevel (newlevel);

            // The data is stored in the dictionary before LevelId is set, so the setter's reload
            // can find it through _CurrentLevelData.
            GameContextModel<Belsavel.Levels.ILevelDataDictionaryMessage, PuzzleLevelDataDictionary>.Instance [newlevelid] = data;
            LevelId = newlevelid;
        }
    }
}
