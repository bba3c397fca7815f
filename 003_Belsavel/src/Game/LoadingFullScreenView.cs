/*
 * Fills a full-screen loading image: Configure stores the controller and starts an asynchronous
 * load of the sprite name the controller supplies.
 */
using UnityEngine;
using Belsavel.UI;
using Belsavel.Core;

namespace Belsavel.Game {
  public class LoadingFullScreenView : MonoBehaviour, Belsavel.Core.IConfigurable<LoadingFullScreenViewController> {
    [SerializeField] private UnityEngine.UI.Image _image = null;

    private LoadingFullScreenViewController _controller = null;

    public void Configure(LoadingFullScreenViewController controller) {
      this._controller = controller;

      this._image.AsyncLoadSprite(this._controller.GetImageName());
    }

public void Update () {
}

  }
}
