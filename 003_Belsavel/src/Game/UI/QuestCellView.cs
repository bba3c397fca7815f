/*
 * Fills one quest row from a config: reward count and gem view, cross-promo thumbnail and button
 * label, a baby picture for quests tied to an item, the description and the go button's
 * visibility. Whether the cross-promo button is active after Configure decides both whether the go
 * button shows and what GoToQuest does. The config is kept so GoToQuest can later run the
 * cross-promo action or send the player to a level or world through the config's controller.
 */
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Quests;
using Belsavel.Game.Quests;
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Game.UI {
  public class QuestCellView : MonoBehaviour, IConfigurable<QuestCellViewConfig> {
    [SerializeField]
    FontController                      _description;
    [SerializeField]
    FontController                      _quantityLabel;
    [SerializeField]
    GameObject                          _crossPromoButton;
    [SerializeField]
    Image                               _image;
    [SerializeField]
    GameObject                          _gemRewardView;
    [SerializeField]
    GameObject                          _goButton;

    QuestCellViewConfig                 _config;

    public void Configure(QuestCellViewConfig config) {
      _config = config;
      // A reward above 0 shows the count and loads the currency icon into the shared image. A
      // reward of 0 hides the gem view and leaves the label text as it was.
      if(_quantityLabel != null && _config.rewardQuantity > 0) {
        _quantityLabel.text = config.rewardQuantity.ToString();
        if (_gemRewardView != null) {
          _gemRewardView.SetActive(true);
          _image.AsyncLoadSprite("icon_currency.png");
        }
      } else if(_gemRewardView != null) {
        _gemRewardView.SetActive(false);
      }

      // Quest cells that should have their thumbnails updated are configured for cross-promotion
      if(_image != null && _crossPromoButton != null && !string.IsNullOrEmpty(config.crossPromoIconURL)) {
        _crossPromoButton.SetActive(true);
        if(_goButton != null) {
          _goButton.SetActive(false);
        }
        _image.gameObject.SetActive(true);
        _image.AsyncLoadSpriteFromURL(config.crossPromoIconURL);

        var binaryQuests = config.quest.GetTasksWithType(QuestTaskType.QuestTaskInstallBinary);
        var crossPromoLabel = _crossPromoButton.GetComponentInChildren<FontController>();
        if (crossPromoLabel != null) {
          // Quests with no install-binary tasks get the go text, and the others get the install
          // text.
          if (binaryQuests.Count <= 0) {
            crossPromoLabel.text = Singleton<AppStrings>.Instance.StringForKey("COLLECTION:BUTTON:GO");
          } else {
            crossPromoLabel.text = Singleton<AppStrings>.Instance.StringForKey("COLLECTION:BUTTON:INSTALL");
          }
        }
      }

      Quest typeCastedQuest = config.quest as Quest;
      if(typeCastedQuest.ItemId > 0) {
        // The baby picture is requested after the earlier loads into the same image, for quests
        // whose item id is positive.
        MetaBabyMessage message = Singleton<Babies>.Instance.BabyForBabyId(typeCastedQuest.ItemId);
        if(message != null) {
          _image.AsyncLoadSprite(string.Format("{0}.png", message.texturePrefix));
        }
      }

      _description.text = config.questDescription;

      if(_goButton != null) {
        // The go button is hidden when the cross-promo button shows or when the first task
        // collects babies; otherwise it is shown.
        if((_crossPromoButton != null && _crossPromoButton.activeSelf) || AppQuestUtils.QuestHasCollectBabiesTask(config.quest.Id)) {
          _goButton.SetActive(false);
        } else {
          _goButton.SetActive(true);
        }
      }

      if(config.shouldSlideOut) {
        // This needs an Animator on the same object.
        GetComponent<Animator>().SetBool("SlideOut", true);
      }
    }

    // Hooked to the GO button for Quest Cell
    public void GoToQuest() {
      // While the cross-promo button shows, pressing runs the cross-promo action instead of
      // navigating.
      if(_crossPromoButton != null && _crossPromoButton.activeSelf) {
        AppQuestUtils.TriggerCrossPromoAction(_config.quest);
        return;
      }

      if(_config == null) {
        return;
      }

      // A level id takes precedence over a world id. When both are 0, nothing happens.
      if(_config.questLevelId > 0) {
        _config.controller.GoToLevel(_config.questLevelId);
      } else if(_config.questWorldId > 0) {
        _config.controller.GoToWorld(_config.questWorldId);
      }
    }
  }
}
