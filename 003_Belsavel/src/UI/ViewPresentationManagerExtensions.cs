/*
 * Lets a view controller replace an earlier queued presentation from a controller of the same
 * type, and lets it withdraw its own queued presentation.
 */
using System;
using UnityEngine;
using Belsavel.Core;

namespace Belsavel.UI {
  public static partial class ViewPresentationManagerExtensions {
    public static void PushAndReplace(
        this ViewPresentationManager presentationManager,
        IReplaceOnPresentViewController viewController, ViewPresentation type) {

      ReplaceOnPresentViewAction newReplacableAction;
      newReplacableAction = new ReplaceOnPresentViewAction(new Action(viewController.ShowView), viewController);
      ReplaceOnPresentViewAction oldReplacableAction = presentationManager
          .Remove(newReplacableAction) as ReplaceOnPresentViewAction;
      if (oldReplacableAction != null) {
        oldReplacableAction.ViewController.Dismiss();
        // Clearing the link makes a later RemoveReplaceable on the old controller do nothing.
        oldReplacableAction.ViewController.PresentationAction = null;
      }
      viewController.PresentationAction = newReplacableAction;
      presentationManager.Push(newReplacableAction, type);
    }

    public static void RemoveReplaceable(
        this ViewPresentationManager presentationManager,
        IReplaceOnPresentViewController viewController) {
      // Without a stored action there is nothing to remove, so the manager is not touched.
      if (viewController.PresentationAction != null) {
        presentationManager.Remove(viewController.PresentationAction);
        viewController.PresentationAction = null;
      }
    }
  }
}
