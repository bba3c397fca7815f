/*
 * Shows and hides the spotlight view through the view manager and tracks whether it is fully
 * shown. Present pushes an immediate presentation request whose show step reuses or creates the
 * view named "SpotlightView", fills in its texture and material, subscribes to its events and
 * shows it. IsViewShown turns true only when the show finishes, and false again on dismissal, when
 * the request is removed and the view reference dropped. Refresh pulls the current spotlight
 * texture again and does nothing while no view is loaded.
 */
using Belsavel.Spotlight;
using UnityEngine;
using Belsavel.Core;

namespace Belsavel.UI.Spotlight
{
  public class SpotlightViewController : ISpotlightViewController, IViewEventSubscriber, IViewShowEndSubscriber, IViewDismissSubscriber
  {
    public bool IsViewShown { get; private set; }

    private ReusableView _view;
    private PresentViewRequest _viewPresentationRequest;
    private Material _spotlightMaterial;

    /// <summary>
    /// The material is read when the view is configured, so set it before Present or call Refresh
    /// afterwards.
    /// </summary>
    public void SetSpotlightMaterial (Material spotlightMaterial)
    {
      _spotlightMaterial = spotlightMaterial;
    }

    public void Refresh()
    {
      ConfigureView();
    }

    public void Present()
    {
      _viewPresentationRequest = new PresentViewRequest(new ReplaceOnPresentViewAction<SpotlightViewController>(ShowView, Dismiss), ViewPresentation.Immediate);
      _viewPresentationRequest.Push ();
    }

    private void ShowView()
    {
      IsViewShown = false;

      _viewPresentationRequest.ViewLoadRequest = ViewManagerRegistry.MainViewManager.ReuseOrCreate<ReusableView> ("SpotlightView", (view) =>
      {
        _view = view;

        ConfigureView();

        _view.SubscribeToViewEvents(this);
        _view.Show ();
      });
    }

    private void ConfigureView()
    {
      if (_view == null)
      {
        return;
      }

      var manager = SpotlightManagerFactory.GetManager();
      Texture texture = manager.GetAndUpdateSpotlightTexture();

      var viewComponent = _view.GetComponent<SpotlightView>();
      viewComponent.Configure(new SpotlightViewConfig { texture = texture, material = _spotlightMaterial });
    }

    public void Dismiss()
    {
      if (_viewPresentationRequest != null)
      {
        _viewPresentationRequest.Cancel();
      }

      if (_view)
      {
        _view.Hide();
      }
    }

    public void OnViewShowEnd(GameObject view)
    {
      IsViewShown = true;
    }

    public void OnViewDismiss(GameObject view)
    {
      IsViewShown = false;

      if (_viewPresentationRequest != null)
      {
        _viewPresentationRequest.Remove();
      }

      if (_view != null)
      {
        _view.UnsubscribeToViewEvents(this);
        _view = null;
      }
    }
  }

}
