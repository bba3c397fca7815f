/*
 * Extension methods that bring a root view to the front of its ViewManager. ReplaceRoot takes the
 * first root view the manager reports, moves this view above it, hides that view and shows this
 * one. With no root views, it moves this view to the bottom before showing it, and it returns
 * early if this view is already that first view.
 */
namespace Belsavel.UI
{
    using UnityEngine;

    using Belsavel.Core;
    
    public static class IRootViewExtensions 
    {
        public static void ReplaceRoot(this IRootView rootView)
        {
            var viewListContainer = rootView.ParentViewManager;
            var views = viewListContainer.GetViewComponents<IRootView>();

            if (views.Length > 0)
            {                    
                var topView = views[0];
                if (topView == rootView)
                {
                    return;
                }
                
                viewListContainer.MoveAboveView(rootView.GameObject, topView.GameObject);
                topView.Hide();
            }
            else
            {
                viewListContainer.MoveToBottom(rootView.GameObject);
            }

            rootView.ShowHideHelper.DoShowView();
        }

        public static void Hide(this IRootView rootView)
        {
            rootView.ShowHideHelper.DoHideView();
        }
    }
}
