/*
 * Shows one quest's intro dialog. The constructor copies the quest's intro text, title, optional
 * cross-promo image URL and display delay into fields. Present queues ShowView on the presentation
 * manager along with the quest and that delay. ShowView then creates the dialog, configures it
 * from the stored config and subscribes this controller to its events. On dismiss the controller
 * removes its ShowView entry from the manager and unsubscribes from the dialog it stored, so
 * ShowView has to run before a dismiss arrives.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Belsavel.UI;
using Belsavel.Quests;
using Belsavel.Core;

namespace Belsavel.Game
{
    /// <summary>
    /// Quest intro view controller
    /// </summary>
    public class QuestIntroViewController : IViewEventSubscriber, IViewDismissSubscriber {
        bool _openQuestViewOnHide;

        Dialog _dialog;
        Belsavel.Game.UI.QuestIntroViewConfig _config;
        float _delay;
        IQuest _quest;

        public QuestIntroViewController(IQuest questItem, bool openQuestViewOnHide)
        {
            _openQuestViewOnHide = openQuestViewOnHide;
            
            // The delay is only stored here and is handed to the queued action in Present.
            _delay = questItem.GetData().introView.delay;
            _quest = questItem;

            // Non-cross-promo quests leave this null, so the config carries no image URL.
            String imageUrl = null;
            if (questItem.IsCrossPromoQuest)
            {
                imageUrl = LegacyImageUtils.CrossPromoQuestThumbnailImageUrlWithFileName(questItem.GetData ().icon);
            }
            
            _config = new Belsavel.Game.UI.QuestIntroViewConfig {
                controller = this,
                description = questItem.GetData().introView.text,
                title = questItem.GetData().title,
                imageURL = imageUrl
            };
        }

        /// <summary>
        /// Present the specified controller and type.
        /// </summary>
        public static void Present(QuestIntroViewController controller, ViewPresentation type)
        {
            // The ShowView delegate given here is the same one passed to Remove in OnViewDismiss
            // to drop this entry.
            ViewPresentationManager.Instance.Push(
                new QuestPresentViewAction(controller.ShowView, controller._quest, controller._delay),
                type
                );
        }
        
        /// <summary>
        /// Shows the view.
        /// </summary>
        void ShowView() {
            Snapshotter.MainCanvasSnapshotter.PauseAndDisplay();
            
            ViewManagerRegistry.MainViewManager.Create<Dialog>("QuestIntroDialog", 
                                           delegate(Dialog dialog) {
                // Kept so OnViewDismiss can unsubscribe from this dialog.
                _dialog = dialog;
                
                var view = dialog.GetComponent<Belsavel.Game.UI.QuestIntroView>();
                view.Configure(_config);   
               
                dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
                dialog.GetOrAddComponent<SnapshotRemovalBehavior>();
                
                // Subscribing before Show lets the hide and dismiss callbacks below reach this
                // controller.
                dialog.SubscribeToViewEvents(this);
                
                dialog.Show();
            });
        }
        
        #region ViewEventSubscriber
        public void OnViewHideBegin(GameObject view) {
            if (_openQuestViewOnHide) {
            }
        }
        
        public void OnViewDismiss(GameObject view) {
            // The null check skips the removal when no manager instance exists.
            if (ViewPresentationManager.Instance != null) {
                ViewPresentationManager.Instance.Remove(ShowView);
            }
            _dialog.UnsubscribeToViewEvents(this);
        }
        #endregion
    }
}
