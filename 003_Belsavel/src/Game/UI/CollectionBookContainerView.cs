/*
 * Hosts a collection book view and a quest view, switching between them with two toggles.
 * Configure stores the controller and configures the book view at once with the controller and
 * world id. OnButtonTapped activates the GameObject of whichever toggle is on and hides the other.
 * It configures the quest view each time it becomes visible. Configure must run before the quest
 * toggle is used, or the quest view receives a null controller. SetHeaderActiveState locks or
 * unlocks both toggles together.
 */
using Belsavel.Core;
using Belsavel.Core.Audio;
using Belsavel.Core.Json;
using Belsavel.Core.Managers;
using Belsavel.Core.Protobuf;
using Belsavel.Game.AbTesting;
using Belsavel.Game.ChangeEvents;
using Belsavel.Game.Characters;
using Belsavel.Game.Sound;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Game.UI
{
public class CollectionBookContainerViewConfig
{
    public CollectionBookController controller;
    public int worldId;
}

public class CollectionBookContainerView : MonoBehaviour, IConfigurable<CollectionBookContainerViewConfig>
{
    /// <summary>
    /// This is kept after Configure so the quest view can be given it later, whenever it is shown.
    /// </summary>
    private CollectionBookController _controller;

    [SerializeField] private CollectionBookView _collectionBookView;
    [SerializeField] private CollectionQuestView _collectionQuestView;
    [SerializeField] private Toggle _collectionBookToggle;
    [SerializeField] private Toggle _collectionQuestToggle;

    public void Configure(CollectionBookContainerViewConfig config)
    {
        _controller = config.controller;

        var colBookViewConfig = new CollectionBookViewConfig()
        {
            controller = _controller,
            worldId = config.worldId
        };
        _collectionBookView.Configure(colBookViewConfig);
    }

    public void OnButtonTapped()
    {
        if (_collectionBookToggle.isOn) {
            // If the chosen view is already showing, nothing happens, so repeated taps do not
            // toggle objects again. For the quest view this also skips configuring it again.
            if (_collectionBookView.isActiveAndEnabled) {
                return;
            }
            _collectionQuestView.gameObject.SetActive(false);
            _collectionBookView.gameObject.SetActive(true);
        } else if (_collectionQuestToggle.isOn) {
            if (_collectionQuestView.isActiveAndEnabled) {
                return;
            }
            _collectionQuestView.gameObject.SetActive(true);
            _collectionBookView.gameObject.SetActive(false);

            // The book view is configured only once in Configure, but this config is rebuilt on
            // every switch to the quest view.
            var colQuestViewConfig = new CollectionQuestViewConfig ()
            {
                controller = _controller
            };
            _collectionQuestView.Configure (colQuestViewConfig);
        }
    }

    public void SetHeaderActiveState (bool isActive)
    {
        // Both toggles change together, so neither view can be chosen while the header is off.
        _collectionBookToggle.interactable = isActive;
        _collectionQuestToggle.interactable = isActive;
    }
}
} // namespace
