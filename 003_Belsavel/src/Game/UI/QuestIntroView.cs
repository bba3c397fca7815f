/*
 * Fills a quest intro panel's title and description, and loads its image from a URL when one is
 * given.
 */
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Game.UI {
  public class QuestIntroView : MonoBehaviour, Belsavel.Core.IConfigurable<QuestIntroViewConfig> {
    [SerializeField]
    Image                 _image;
    [SerializeField]
    FontController        _questTitleLabel;
    [SerializeField]
    FontController        _questDescriptionLabel;
    
    public void Configure(QuestIntroViewConfig config) {
      // With a null URL, the image keeps whatever sprite it already had.
      if(config.imageURL != null) {
        _image.AsyncLoadSpriteFromURL(config.imageURL);
      }
      
      _questTitleLabel.text = config.title;
      _questDescriptionLabel.text =  config.description;
    }
  }
}
