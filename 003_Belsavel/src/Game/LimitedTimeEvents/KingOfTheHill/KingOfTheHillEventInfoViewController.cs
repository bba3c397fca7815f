/*
 * Runs the event FAQ dialog and supplies its table rows. ShowView creates the dialog, pauses an
 * active game, configures the info view with this controller and scrolls the first table to the
 * top. The view then calls LoadFAQData and FAQHeaderString from its Start. Once data is loaded,
 * the table data source reports one fixed-size row per FAQ entry; each cell is reused or created,
 * and its header and body text are taken from that entry. Dismissal unpauses the game,
 * unsubscribes and removes ShowView from the queue.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Game.Rewards;
using Belsavel.LimitedTimeEvents.KingOfTheHill;
using Belsavel.UI;

using UnityEngine;

namespace Belsavel.Game.LimitedTimeEvents.KingOfTheHill
{
    public class KingOfTheHillEventInfoViewController : ITableViewDataSource, IViewEventSubscriber, IViewDismissSubscriber
    {
        private string _dialogPrefabName = "KOHFAQ";

        private Dialog _dialog;
        private KingOfTheHillEventInfoView _infoView;
        private DisplayInfoHelpListMessage _infoList;

        /// <summary>
        /// Every row has this same size whatever its text length, because GetSizeForCellInTableView
        /// ignores the index.
        /// </summary>
        static Vector2 _cellSize = new Vector2(480, 250);

        public KingOfTheHillEventInfoViewController()
        {
        }

        int ITableViewDataSource.GetNumberOfCellsForTableView(TableViewBase tableView)
        {
            // The table reports zero cells until LoadFAQData has found an active
            // SpecialWorldEvent.
            if (_infoList != null)
            {
                return _infoList.values.Length;
            }

            return 0;
        }

        Vector2 ITableViewDataSource.GetSizeForCellInTableView(TableViewBase tableView, int index)
        {
            return _cellSize;
        }

        GameObject ITableViewDataSource.GetCellForIndexInTableView(TableViewBase tableView, int index)
        {
            var cellName = "KingOfTheHillEventInfoRow";
            var cell = tableView.GetReusableCell(cellName);

            if (cell == null)
            {
                // A new empty RectTransform object is returned at once, and the row prefab is
                // instantiated onto it asynchronously, so the row text appears when the load
                // callback runs.
                cell = new GameObject(cellName, typeof(RectTransform));

                string prefabName = "KOHFAQRow";
                // The lambda captures this call's index, so the loaded row is filled with the
                // entry the table asked for.
                AppPrefabLoader.InstantiateOnObject(cell, prefabName, (loadedObject) => { this.SetupRow(loadedObject, index); }, string.Empty, string.Empty, null);
            }
            else
            {
                // A reused cell already holds the row prefab, so only its text is set again for
                // the new index.
                SetupRow(cell, index);
            }

            return cell;
        }

        public static void Present(KingOfTheHillEventInfoViewController controller, ViewPresentation type)
        {
            Singleton<ViewPresentationManager>.Instance.PushUnique<KingOfTheHillEventInfoViewController>(controller.ShowView, type);
        }

        private void ShowView()
        {
            Snapshotter.MainCanvasSnapshotter.PauseAndDisplay();
            ViewManagerRegistry.MainViewManager.Create<Dialog>(_dialogPrefabName, (dialog) =>
            {
                _dialog = dialog;
                if (Singleton<ApplicationController>.Instance.IsGameActive())
                {
                    Singleton<AppGameController>.Instance.SetPaused(true);
                }

                _infoView = dialog.gameObject.GetComponent<KingOfTheHillEventInfoView>();
                _infoView.Configure(this);

                VerticalTableView[] tableViewArray = dialog.GetComponentsInChildren<VerticalTableView>(true);
                // Only the first VerticalTableView found, including inactive ones, is reset to the
                // top; an empty array would throw here.
                tableViewArray[0].ScrollY = 0.0f;

                dialog.SubscribeToViewEvents(this);
                dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
                dialog.GetOrAddComponent<SnapshotRemovalBehavior>();

                _dialog.Show();
            });
        }

        private void SetupRow(UnityEngine.GameObject loadedObject, int index)
        {
            // A failed prefab load or a cell without a row component is left unconfigured instead
            // of throwing.
            if (loadedObject == null)
            {
                return;
            }

            KingOfTheHillEventInfoItemView row = loadedObject.GetComponentInChildren<KingOfTheHillEventInfoItemView>(true);
            if (row == null)
            {
                return;
            }

            // A missing "header" or "body" key yields the default string value instead of
            // throwing.
            var headerString = _infoList.values[index].data.GetValueOrDefault<string, string>("header");
            var bodyString = _infoList.values[index].data.GetValueOrDefault<string, string>("body");

            row.Configure(new KingOfTheHillEventInfoRowConfig { question = headerString, answer = bodyString });
        }

        public void LoadFAQData()
        {
            // If the active event is not a SpecialWorldEvent, _infoList keeps its previous value,
            // which is null on first use, so the table stays empty.
            var limitedTimeEvent = Belsavel.LimitedTimeEvents.LimitedTimeEventManagerLocator.GetManager().ActiveEventUserCanParticipateIn() as SpecialWorldEvent;
            if (limitedTimeEvent != null)
            {
                _infoList = limitedTimeEvent.EventFAQInfoListMessage;
            }
        }

        public string FAQHeaderString()
        {
            // The event is looked up again here rather than reused from LoadFAQData, and an empty
            // header is returned when none matches.
            var limitedTimeEvent = Belsavel.LimitedTimeEvents.LimitedTimeEventManagerLocator.GetManager().ActiveEventUserCanParticipateIn() as SpecialWorldEvent;
            if (limitedTimeEvent != null)
            {
                return limitedTimeEvent.EventFAQTitle;
            }

            return string.Empty;
        }

        public void OnViewDismiss(UnityEngine.GameObject view)
        {
            // This uses the same IsGameActive check as the pause in ShowView.
            if (Singleton<ApplicationController>.Instance.IsGameActive())
            {
                Singleton<AppGameController>.Instance.SetPaused(false);
            }

            _dialog.UnsubscribeToViewEvents(this);
            if (Singleton<ViewPresentationManager>.Instance != null)
            {
                Singleton<ViewPresentationManager>.Instance.Remove(ShowView);
            }
        }
    }
}
