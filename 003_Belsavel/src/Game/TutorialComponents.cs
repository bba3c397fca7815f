using System;
using System.ComponentModel;
using Belsavel.Core;
using Belsavel.UI;
using Belsavel.StdLib;
using Belsavel.Core.Protobuf;
using Belsavel.Game.Common;
using Belsavel.UI.Logging;
using UnityEngine;
using UnityEngine.SceneManagement;
using Belsavel.Game.UI;

namespace Belsavel.Game
{
  #region Arrow Component
  public class TutorialComponentArrow : ITutorialComponent
  {
    #region Java Generated (DO NOT EDIT)

    TutorialComponentArrowMessage _message;
    GameObject _arrowGameObject;
    UnityEngine.UI.Image _loadedImage;
    bool _inGame;

    public void Setup(global::Belsavel.Core.Protobuf.ProtobufMessage message_, UnityEngine.GameObject parentGameObject, global::Belsavel.Game.TutorialActionType actionType, global::Belsavel.Game.AppPuzzleBoard board)
    {
      _message = (TutorialComponentArrowMessage)message_;

      _inGame = global::Singleton<global::Belsavel.Game.ApplicationController>.Instance.IsGameActive();

      if(_inGame)
      {
        //add in-game arrow setup
        PuzzleViewController.OnPuzzleViewInitialized+=SetupRootView;
      } 
      else 
      {
        //add in-postcard arrow setup
        WorldMapViewController.OnWorldMapViewInitialized+=SetupRootView;
      }

      CreateArrow(parentGameObject,board);
    }

    public void CleanUp()
    {
      UnityEngine.Object.Destroy(_arrowGameObject);
      _arrowGameObject = null;
      if(_inGame)
        PuzzleViewController.OnPuzzleViewInitialized-=SetupRootView;
      else
        WorldMapViewController.OnWorldMapViewInitialized-=SetupRootView;
    }

    public void CreateArrow(UnityEngine.GameObject parentGameObject, global::Belsavel.Game.AppPuzzleBoard board)
    {
      _arrowGameObject = new UnityEngine.GameObject("TutorialArrow");
      _arrowGameObject.transform.SetParent(parentGameObject.transform, false);

      switch(_message.pointerAction)
      {
          case TutorialPointerAction.TutorialPointerActionSingleDirection:
          case TutorialPointerAction.TutorialPointerActionBounce:
            //set the arrow position to the first keypoint
            _arrowGameObject.transform.position = board.WorldPositionFromGamePosition(_message.keyPoints[0].x,_message.keyPoints[0].y);
          break; 
      }

      //get the image and setup the direction/bounce the arrow.

      string imageName = string.Format("{0}.png", _message.imageName);

      global::Belsavel.UI.FloatingImage.PopupImageFollower("tutorial_arrow", _arrowGameObject.transform, imageName, false, loadedImage =>
      {
          _loadedImage = loadedImage;

          RootView rootView = global::Belsavel.UI.ViewManagerRegistry.MainViewManager.GetComponentInChildren<RootView>();
          if(rootView != null)
          {
            if((_inGame && rootView.gameObject.GetComponent<PuzzleView>() != null) || 
              (!_inGame && rootView.gameObject.GetComponent<WorldMapView>() != null))
            {
              SetupRootView(rootView);
            }
          }
          

          switch(_message.pointerAction)
          {
            case TutorialPointerAction.TutorialPointerActionSingleDirection:
              TutorialArrowAnimationOneDirection arrowAnimation = _arrowGameObject.AddComponent<TutorialArrowAnimationOneDirection>();
              Vector3 origin = board.WorldPositionFromGamePosition(_message.keyPoints[0].x, _message.keyPoints[0].y);
              Vector3 direction = board.WorldPositionFromGamePosition(_message.keyPoints[1].x, _message.keyPoints[1].y);
              arrowAnimation.StartAnimation(origin,direction,_loadedImage);
            break;
            case TutorialPointerAction.TutorialPointerActionBounce:
              TutorialArrowAnimationBounce arrowAnimationBounce = _arrowGameObject.AddComponent<TutorialArrowAnimationBounce>();
              Vector3 origin_bounce = board.WorldPositionFromGamePosition(_message.keyPoints[0].x, _message.keyPoints[0].y);

              Vector3[] corners = new Vector3[4];

              _loadedImage.rectTransform.GetWorldCorners(corners);

              bool vertical = imageName.StartsWith("tutorialUp") || imageName.StartsWith("tutorialDown");

              arrowAnimationBounce.StartAnimation(origin_bounce,vertical,corners);
            break;
          }
      });
    }

    void SetupRootView(RootView rootView)
    {
      if(_loadedImage == null)
        return;

      _loadedImage.transform.SetAsLastSibling();
    }
    #endregion
  }
#endregion



  #region Dialog Component
  public class TutorialComponentDialog : ITutorialComponent
  {
    #region Java Generated (DO NOT EDIT)

    TutorialComponentDialogMessage _message;
    TutorialDialogController _dialogController;

    public void Setup(global::Belsavel.Core.Protobuf.ProtobufMessage message_, UnityEngine.GameObject parentGameObject, global::Belsavel.Game.TutorialActionType actionType, global::Belsavel.Game.AppPuzzleBoard board)
    {
      _message = (TutorialComponentDialogMessage)message_;

      var controller = new TutorialDialogController();
      controller.text = _message.text;
            controller.headerText = _message.headerText;
            controller.dialogVideo = _message.dialogVideo;
            controller.contentType = _message.contentType;
            controller.dialogSequenceImages = _message.dialogSequenceImages;
      _dialogController = controller;
      TutorialDialogController.Present(controller);
    }

    public void CleanUp()
    {
      _dialogController.HideDialogForCleanup();
    }
    #endregion
  }
#endregion
}
