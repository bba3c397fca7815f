/*
 * Provides one confirmation dialog that the level editor reuses for every action that could lose
 * work. The caller sets dialogType and then activates the object; OnEnable blocks board input and
 * picks the message, and OnDisable lifts the block. Each button runs the action tied to dialogType
 * on the LevelEditorUIController or LevelEditorLoadUIController singleton, then hides the dialog.
 */
using Belsavel.Core;
using UnityEngine;
using UnityEngine.UI;

public class LevelEditorWarningDialogController : MonoBehaviour
{
    [SerializeField]
    Text _text;

    /// <summary>
    /// Each value selects both the message shown and what the two buttons do.
    /// </summary>
    public enum EditorDialogType 
    {
        LocalSave,
        LocalToggle,
        ServerSave,
        ServerSaveSuccess,
        ServerSaveError,
        Revert,
        LoadLevel,
        LocalErase
    }

    /// <summary>
    /// Must be set before activation, because the message is chosen in OnEnable.
    /// </summary>
    public EditorDialogType dialogType;

    void OnEnable()
    {
        // Board input stays blocked while the dialog is open; OnDisable clears the flag whichever
        // way the dialog gets hidden.
        Singleton<Belsavel.GameEditor.EditorBoardController>.Instance.disabled = true;
    
        // Without a text component the dialog still works but shows no message.
        if (_text != null) {
            switch (dialogType) {
                case EditorDialogType.LocalSave:
                    _text.text = "Are you sure you want to save these changes locally?";
                    break;
                case EditorDialogType.LocalToggle:
                    _text.text = "Are you sure you want to change variants? all changes that were not saved will be lost.";
                    break;
                case EditorDialogType.ServerSave:
                    _text.text = "Are you sure you want to save these changes to the server?";
                    break;
                case EditorDialogType.ServerSaveSuccess:
                    _text.text = "<color=#00ff00ff>The changes have been saved to the server.</color>\n\n Do you want to save a local copy? (It will be deleted otherwise.)";
                    break;
                case EditorDialogType.ServerSaveError:
                    _text.text = "<color=#ff0000ff>The changes are NOT saved to the server.</color>\n\n Do you want to save these changes locally?";
                    break;
                case EditorDialogType.Revert:
                    _text.text = "Are you sure you want to revert all changes. This will revert to server copy (NOT local copy). Changes not saved to the server will be lost?";
                    break;
                case EditorDialogType.LoadLevel:
                    _text.text = "Are you sure you want to load level before saving changes? Changes not saved will be lost?";
                    break;
                case EditorDialogType.LocalErase:
                    _text.text = "Are you sure you want to delete the data stored in this local variant?";
                    break;
                default:
                    _text.text = "Invalid dialog type";
                    break;
            }
        }
    }

    void OnDisable()
    {
        Singleton<Belsavel.GameEditor.EditorBoardController>.Instance.disabled = false;
    }

    public void OnCancelTapped()
    {
        // Most types need nothing on cancel. LoadLevel refreshes the level input field,
        // ServerSaveSuccess deletes the local copy as its message warns, and LocalToggle puts the
        // toggles back on the current variant.
        switch (dialogType) {
            case EditorDialogType.LoadLevel:
                Singleton<Belsavel.GameEditor.LevelEditorLoadUIController>.Instance.RefreshLevelInputField();
                break;
            case EditorDialogType.ServerSaveSuccess:
                Singleton<Belsavel.GameEditor.LevelEditorUIController>.Instance.EraseLocal();
                break;
            case EditorDialogType.LocalToggle:
                Singleton<Belsavel.GameEditor.LevelEditorUIController>.Instance.SetLocalVariantToggle();
                break;
            default:
                break;
        }

        gameObject.SetActive(false);
    }

    public void OnDoItTapped()
    {
        // ServerSaveSuccess and ServerSaveError both confirm by saving a local copy.
        switch(dialogType) {
            case EditorDialogType.LocalSave:
                Singleton<Belsavel.GameEditor.LevelEditorUIController>.Instance.SaveLocal();
                break;
            case EditorDialogType.LocalToggle:
                Singleton<Belsavel.GameEditor.LevelEditorUIController>.Instance.ToggleLocal();
                break;
            case EditorDialogType.ServerSave:
                Singleton<Belsavel.GameEditor.LevelEditorUIController>.Instance.SaveServer();
                break;
            case EditorDialogType.ServerSaveSuccess:
                Singleton<Belsavel.GameEditor.LevelEditorUIController>.Instance.SaveLocal();
                break;
            case EditorDialogType.ServerSaveError:
                Singleton<Belsavel.GameEditor.LevelEditorUIController>.Instance.SaveLocal();
                break;
            case EditorDialogType.Revert:
                Singleton<Belsavel.GameEditor.LevelEditorUIController>.Instance.Revert();
                break;
            case EditorDialogType.LoadLevel:
                Singleton<Belsavel.GameEditor.LevelEditorLoadUIController>.Instance.LoadLevel();
                break;
            case EditorDialogType.LocalErase:
                Singleton<Belsavel.GameEditor.LevelEditorUIController>.Instance.EraseLocal();
                break;
            default:
                break;
        }

        // Deactivating fires OnDisable, which re-enables the board.
        gameObject.SetActive(false);
    }
}
