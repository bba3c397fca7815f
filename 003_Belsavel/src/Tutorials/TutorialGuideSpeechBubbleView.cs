/*
 * Fills a speech bubble's Text and Image from a dialog data source when Configure is called.
 * Either reference may be left unset in the Inspector, and it is then skipped. An empty image
 * name, or one that Resources cannot load, keeps the current sprite.
 */
using Belsavel.Core;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Tutorials {

    // One speech bubble of the tutorial guide: the guide's line and the character picture.
    public class TutorialGuideSpeechBubbleView : MonoBehaviour, IConfigurable<ITutorialGuideDialogDataSource> {

        [SerializeField]
        private Text _dialogText;

        [SerializeField]
        private Image _characterImage;

        public void Configure(ITutorialGuideDialogDataSource datasource) {
            if (_dialogText != null) {
                _dialogText.text = datasource.DialogText;
            }
            if (_characterImage != null && !string.IsNullOrEmpty(datasource.CharacterImageName)) {
                Sprite sprite = Resources.Load<Sprite>(datasource.CharacterImageName);
                if (sprite != null) {
                    _characterImage.sprite = sprite;
                }
            }
        }
    }
}
