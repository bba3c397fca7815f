/*
 * A row in the ingredient queue list that shows one queued tile's image, a value and its 1-based
 * position, and passes delete taps to its LevelEditorQueueUIController. Index and the controller
 * must be set before Setup and OnDeleteTap are used.
 */
using Belsavel.Core;
using UnityEngine;
using UnityEngine.Assertions;
using UnityEngine.UI;

namespace Belsavel.GameEditor
{

/* Holds the UI Queue item for the Queued Ingredients */
public class LevelEditorQueueItem : MonoBehaviour, IConfigurable<LevelEditorQueueUIController>, Belsavel.UI.ICollectionViewElement {
	[SerializeField]
	private Image _image;

	[SerializeField]
	private Text _value;

    [SerializeField]
    private Text _index;

    LevelEditorQueueUIController _controller;

    public int Index { get; set; }

    public void Setup(Game.AppTileMessage appTileMessage)
    {
        if (_image != null)
        {
            _image.AsyncLoadSprite(LevelEditorIngredientName.IngredientNameForAppTileMessage(appTileMessage));
        }
        if (_value != null)
        {
            // Only Mail tiles show a count, read from the breakable sub-message, and every other
            // tile shows 0.
            if ((Game.TilePrimaryPropertyType)appTileMessage.primary.type == Game.TilePrimaryPropertyType.Mail)
            {
                _value.text = appTileMessage.primary.breakable.count.ToString();
            }
            else
            {
                _value.text = "0";
            }
        }
        if (_index != null)
        {
            // Index is zero-based, so index 0 is shown as 1.
            _index.text = (Index + 1).ToString();
        }
    }

    /// <summary>
    /// Clears the image and the value but leaves the position text as it was.
    /// </summary>
    public void Reset()
    {
        if (_image != null)
        {
            _image.sprite = null;
        }
        if (_value != null)
        {
            _value.text = string.Empty;            
        }
    }

    public void OnDeleteTap()
    {
        _controller.TileQueueDeleteTapped(Index);
    }

    public void Configure(LevelEditorQueueUIController controller)
    {
        _controller = controller;
    }
}

} // ~ namespace
