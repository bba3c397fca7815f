/*
 * Connects the reward-info dialog's collection view to its controller, which acts as both data
 * provider and element callback subscriber, then reloads it to build the rows. It also exposes the
 * grid layout, whose cell size the controller uses for each row's size.
 */
using UnityEngine;
using Belsavel.Core;
using Belsavel.UI;
using UnityEngine.UI;

namespace Belsavel.Game.LimitedTimeEvents.KingOfTheHill
{
  public class KingOfTheHillRewardInfoDialogView : MonoBehaviour, IConfigurable<KingOfTheHillRewardInfoDialogViewController>
  {
    [SerializeField]
    private CollectionView _collectionView;
    [SerializeField]
    private GridLayoutGroup _layoutGroup;

    private KingOfTheHillRewardInfoDialogViewController _controller;

    public GridLayoutGroup Layout
    {
      get
      {
        return this._layoutGroup;
      }
    }

    public void Configure(KingOfTheHillRewardInfoDialogViewController inputController)
    {
      this._controller = inputController;
      // If the controller is null, the collection view is left untouched and no rows load.
      if (this._controller == null)
        return;
      this._collectionView.DataProvider = (ICollectionViewDataProvider) this._controller;
      this._collectionView.ElementCallbackSubscriber = (ICollectionElementCallbackSubscriber) this._controller;
      this._collectionView.ReloadData();
    }
  }
}
