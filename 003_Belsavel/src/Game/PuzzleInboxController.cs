/*
 * Builds the inbox rows from FBGiftingModel, with request entries first and accept-and-resend gift
 * entries after them, trimmed to maxRowsToDisplay. The rows feed the base class's table. Each
 * row's button finds that row's current position and passes it to AcceptRow, which redeems the
 * gift or answers the request, rebuilds the rows from the model and reloads the table. ShowView
 * may first send getNews and getGroupData requests, throttled by static timestamps, and then hands
 * over to the base dialog flow, which calls Configure before the dialog is shown.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.API;
using Belsavel.Core.GameContext;
using Belsavel.Puzzle;
using Belsavel.Social;
using Belsavel.UI;
using UnityEngine;

namespace Belsavel.Game
{
	/// <summary>
	/// The inbox dialog (prefabName): friends' requests, then gifts, one row (rowPrefabName) each,
	/// at most maxRowsToDisplay. A row's button answers the request or takes the gift (within the
	/// gift manager's daily cap). "ConnectButton", "AskForLivesButton" and "InviteButton" (shown
	/// when shouldShowInviteButton) run their actions. The inbox is fetched again once
	/// newsRefreshInterval seconds have passed since the last fetch, the friends' group data
	/// (while connected) once groupDataRefreshInterval have.
	/// </summary>
	public class PuzzleInboxController : SocialTableDialogController
	{
		public int maxRowsToDisplay;
		public int newsRefreshInterval;
		public int groupDataRefreshInterval;
		public Action connectToFacebookAction;
		public Action showAskForLivesAction;
		public Action showInviteFriendAction;
		public Action<int, int> receivedGiftAction;
		public bool shouldShowInviteButton;
		public IPuzzleSocialGiftManager giftManager;

		/// <summary>
		/// These are static, so every inbox controller shares the same throttle and a newly built
		/// dialog does not restart it.
		/// </summary>
		private static long _lastNewsFetch;
		private static long _lastGroupDataFetch;
		private readonly List<object> _rows = new List<object>();

		public PuzzleInboxController() : base("InboxRow_") { }

		public List<object> Rows { get { return _rows; } }

		private void LoadRows()
		{
			_rows.Clear();
			_rows.AddRange(FBGiftingModel.Instance.RequestEntries().ConvertAll(request => (object)request));
			_rows.AddRange(FBGiftingModel.Instance.AcceptAndResendGiftEntries().ConvertAll(gift => (object)gift));
			// A maxRowsToDisplay of zero or less means no cap. Because requests are added first,
			// the cap cuts gifts first: 3 requests and 4 gifts with a cap of 5 keep all 3 requests
			// and the first 2 gifts.
			if (maxRowsToDisplay > 0 && _rows.Count > maxRowsToDisplay)
			{
				_rows.RemoveRange(maxRowsToDisplay, _rows.Count - maxRowsToDisplay);
			}
		}

		public void AcceptRow(int index)
		{
			// An index of -1 comes from a row delegate whose row is no longer in _rows after a
			// reload, and it is ignored here.
			if (index < 0 || index >= _rows.Count)
			{
				return;
			}
			var gift = _rows[index] as GiftMessage;
			if (gift != null)
			{
				// The daily cap is checked before anything is granted. If the manager refuses,
				// there is no reward, no accept and no reload. With no gift manager there is no
				// cap.
				if (giftManager != null && !giftManager.HandleGiftRedeemed((int)TimeUtils.Now))
				{
					return;
				}
				if (receivedGiftAction != null)
				{
					receivedGiftAction(gift.itemId, 1);
				}
				FBGiftingModel.Instance.AcceptGift(gift);
			}
			else
			{
				// Any row that is not a GiftMessage is taken to be a request, since LoadRows adds
				// only those two kinds.
				FBGiftingModel.Instance.AcceptRequest((ReceivedRequestMessage)_rows[index]);
			}
			// The rows are rebuilt from the model before the table reloads, so the row count and
			// cell contents match the model after the accept.
			LoadRows();
			if (_table != null)
			{
				_table.ReloadData();
			}
		}

		private void Run(Action action, bool close)
		{
			if (close)
			{
				_dialog.Hide();
			}
			if (action != null)
			{
				action();
			}
		}

		protected override int RowCount { get { return _rows.Count; } }

		protected override void ShowView()
		{
			// An interval of zero or less turns the fetch off. The request is only sent here, and
			// the dialog opens at once with whatever the model already holds.
			if (newsRefreshInterval > 0 && TimeUtils.Now - _lastNewsFetch >= newsRefreshInterval)
			{
				_lastNewsFetch = TimeUtils.Now;
				new RequestBuilder(new GetNewsMessage { RequestMessage = new RequestMessage("getNews") }).Perform();
			}
			// Group data is fetched only while connected, because the request carries the player's
			// Facebook access token.
			if (groupDataRefreshInterval > 0 && FacebookHelper.Instance.IsConnected && TimeUtils.Now - _lastGroupDataFetch >= groupDataRefreshInterval)
			{
				_lastGroupDataFetch = TimeUtils.Now;
				new RequestBuilder(new GetGroupDataMessage { RequestMessage = new RequestMessage("getGroupData"), facebookAccessToken = FacebookHelper.Instance.MyAccessToken }).Perform();
			}
			base.ShowView();
		}

		protected override void Configure(Dialog dialog)
		{
			LoadRows();
			SocialDialogButtons.Wire(dialog.gameObject, "ConnectButton", () => Run(connectToFacebookAction, true));
			SocialDialogButtons.Wire(dialog.gameObject, "AskForLivesButton", () => Run(showAskForLivesAction, true));
			SocialDialogButtons.Wire(dialog.gameObject, "InviteButton", () => Run(showInviteFriendAction, true));
			// Inactive buttons are included, so a button hidden on an earlier showing can be
			// switched back on.
			foreach (var button in dialog.GetComponentsInChildren<UnityEngine.UI.Button>(true))
			{
				if (button.gameObject.name == "InviteButton")
				{
					button.gameObject.SetActive(shouldShowInviteButton);
				}
				else if (button.gameObject.name == "ConnectButton")
				{
					button.gameObject.SetActive(!FacebookHelper.Instance.IsConnected);
				}
			}
		}

		protected override Action<GameObject> MakeRow(int index)
		{
			var row = _rows[index];
			// The delegate keeps the row object rather than the index, and looks it up with
			// IndexOf when pressed, because AcceptRow reloads _rows and the positions shift.
			return delegate(GameObject loaded)
			{
				var gift = row as GiftMessage;
				// The label shows the Facebook name, falling back to the sender name when that is
				// null.
				SocialDialogButtons.SetText(loaded, gift != null ? gift.senderFBName ?? gift.senderName : ((ReceivedRequestMessage)row).facebookName ?? ((ReceivedRequestMessage)row).senderName);
				SocialDialogButtons.Wire(loaded, null, () => AcceptRow(_rows.IndexOf(row)));
			};
		}
	}
}
