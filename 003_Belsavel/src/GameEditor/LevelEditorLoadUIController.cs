/*
 * Drives the editor's load panel: it lists every puzzle level id in a collection view and loads
 * the chosen level into the editor board. The id list is read once in Awake and backs the element
 * count, the per-index data and the scroll position. Taps on list items and edits to the id field
 * both set the selected id. They then load at once, unless the current level has unsaved changes
 * and a warning dialog exists, in which case they open that dialog instead.
 */
using Belsavel.Core;
using Belsavel.Game;
using Belsavel.Levels;
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using Belsavel.Puzzle;

namespace Belsavel.GameEditor {

// Controls pressing LOAD on the editor screen
public class LevelEditorLoadUIController : Singleton<LevelEditorLoadUIController>, ICollectionElementDataProvider<AppLevelDataMessage>, ICollectionElementCallbackSubscriber, ICollectionViewDataProvider
{
    [SerializeField]
    private InputField _levelIdInputField;

    [SerializeField]
    private GridLayoutGroup _layout;

    [SerializeField]
    private CollectionView _collectionView;

    /// <summary>
    /// Keeps the last tapped id, because LoadLevel takes no argument and loads whatever id is
    /// stored here.
    /// </summary>
    int _selectedLevelId;
    List<int> _levelIds = new List<int>();

    void Awake()
    {
        // A snapshot of all level ids taken at Awake. Nothing else assigns the list, so levels
        // added later are not listed.
        _levelIds = PuzzleLevelDataDictionary.Instance.AllLevelIds();
    }

    /// <summary>
    /// Restricts the id field to integers with a number pad and shows the current id. The
    /// collection view is wired and reloaded only after a 0.2 second wait, and only if one is
    /// assigned.
    /// </summary>
    IEnumerator Start() {
        _levelIdInputField.keyboardType = TouchScreenKeyboardType.NumberPad;
        _levelIdInputField.characterValidation = InputField.CharacterValidation.Integer;
        RefreshLevelInputField();
        yield return new WaitForSeconds(0.2f);
        if (_collectionView != null)
        {
            _collectionView.ElementCallbackSubscriber = this;
            _collectionView.DataProvider = this;
            _collectionView.ReloadData();
        }
    }

    public void RefreshLevelInputField()
    {
        _levelIdInputField.text = Singleton<EditorBoardController>.Instance.LevelId.ToString();
    }   

    /// <summary>
    /// Sets the board's level id first, then asks the UI controller to load its local variant data,
    /// and finally shows the new id in the field.
    /// </summary>
    public void LoadLevel()
    {
        Singleton<EditorBoardController>.Instance.LevelId = _selectedLevelId;
        Singleton<LevelEditorUIController>.Instance.LoadLocalVariantData();

        RefreshLevelInputField();
    }

    public void OnLevelItemTapped(int levelId) {
        _selectedLevelId = levelId;

        // With unsaved changes the load does not happen here. The dialog opens in LoadLevel mode,
        // and _selectedLevelId keeps the tapped id.
        if (Singleton<LevelEditorUIController>.Instance.warningDialogUI != null && Singleton<LevelEditorUIController>.Instance.CurrentLevelDirty)
        {
            Singleton<LevelEditorUIController>.Instance.warningDialogUI.dialogType = LevelEditorWarningDialogController.EditorDialogType.LoadLevel;
            Singleton<LevelEditorUIController>.Instance.warningDialogUI.gameObject.SetActive(true);
        }
        else
        {
            LoadLevel();
        }
    }

    public void OnLevelChanged(InputField field)
    {
        var dictionary = PuzzleLevelDataDictionary.Instance;
        int id;
        // Non-numeric text and ids with no level data both count as invalid, and the field then
        // reverts to the board's current id. Example: typing 12 goes on to load level 12 if the
        // dictionary has it, while typing abc restores the old id.
        ILevelDataMessage data = int.TryParse(field.text, out id) ? dictionary[id] : null;
        if (data == null)
        {
            field.text = Singleton<EditorBoardController>.Instance.LevelId.ToString();
        }
        else
        {
            OnLevelItemTapped(id);
            // The scroll target comes from the list read in Awake, and IndexOf gives -1 for an id
            // that is not in that list.
            _collectionView.SpatialHandler.MoveToIndex(_levelIds.IndexOf(id));
        }
    }

    public int GetElementsCount()
    {
        return _levelIds.Count;
    }

    /// <summary>
    /// Every row uses the same element name and the grid layout's fixed cell size, with no flexible
    /// growth.
    /// </summary>
    public string GetElementName(int index)
    {
        return "LevelEditorLoadUIItem";
    }

    public string GetStandinName(int index)
    {
        return "----------";
    }

    public Size GetElementSize(int index)
    {
        return new Size(_layout.cellSize.x, _layout.cellSize.y);
    }

    public Size GetElementMinSize(int index)
    {
        return new Size(_layout.cellSize.x, _layout.cellSize.y);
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
        // Elements of other types are ignored. The row is given this controller first, then its
        // level id, page id and goal level type.
        var item = element as LevelEditorLoadItem;
        if (item == null)
        {
            return;
        }

        int index = item.Index;
        var appData = GetElementData(index);
        var levelData = appData.levelData;
        var appLevel = appData.GetAppLevel();

        item.Configure(this);
        item.Setup(levelData.levelId, levelData.pageId, appLevel.goal.levelType);
    }

    public void OnCleanupElement(ICollectionViewElement element)
    {
        var item = element as LevelEditorLoadItem;
        if (item == null)
        {
            return;
        }

        item.Reset();
    }

    public AppLevelDataMessage GetElementData(int index)
    {
        // Indexes past the end of the list give null. The as cast also gives null when the stored
        // data is not an AppLevelDataMessage.
        if (index < _levelIds.Count)
        {
            int id = _levelIds[index];
            var dictionary = PuzzleLevelDataDictionary.Instance;
            AppLevelDataMessage dataMessage = dictionary[id] as AppLevelDataMessage;
            return dataMessage;
        }
        return null;
    }
}

} // ~ namespace
