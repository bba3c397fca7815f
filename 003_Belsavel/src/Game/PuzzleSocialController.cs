using System;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Game
{
	/// <summary>
	/// A dialog (prefabName) listing friends, one row (rowPrefabName) each, all chosen at first; a
	/// row's button chooses or drops its friend. "SendButton" hands the chosen friends' ids to
	/// sendAction, "InviteButton" runs inviteAction; both close the dialog, as does "CloseButton".
	/// </summary>
	public class PuzzleSocialController : SocialTableDialogController
	{
		public Action<List<FacebookFriendPlayingGameMessage>> loadData;
		public Action<List<string>> sendAction;
		public Action inviteAction;

		private readonly List<FacebookFriendPlayingGameMessage> _friends = new List<FacebookFriendPlayingGameMessage>();
		private readonly HashSet<string> _chosen = new HashSet<string>();

		public PuzzleSocialController() : base("SocialRow_") { }

		public List<FacebookFriendPlayingGameMessage> Friends { get { return _friends; } }

		public void ToggleFriend(int index)
		{
			string fbuid = _friends[index].fbuid;
			if (!_chosen.Remove(fbuid))
			{
				_chosen.Add(fbuid);
			}
		}

		public void Send()
		{
			var fbuids = new List<string>();
			foreach (var friend in _friends)
			{
				if (_chosen.Contains(friend.fbuid))
				{
					fbuids.Add(friend.fbuid);
				}
			}
			_dialog.Hide();
			if (fbuids.Count > 0 && sendAction != null)
			{
				sendAction(fbuids);
			}
		}

		public void Invite()
		{
			_dialog.Hide();
			if (inviteAction != null)
			{
				inviteAction();
			}
		}

		protected override int RowCount { get { return _friends.Count; } }

		protected override void Configure(Dialog dialog)
		{
			_friends.Clear();
			if (loadData != null)
			{
				loadData(_friends);
			}
			_chosen.Clear();
			foreach (var friend in _friends)
			{
				_chosen.Add(friend.fbuid);
			}
			SocialDialogButtons.Wire(dialog.gameObject, "SendButton", Send);
			SocialDialogButtons.Wire(dialog.gameObject, "InviteButton", Invite);
		}

		protected override Action<GameObject> MakeRow(int index)
		{
			return delegate(GameObject row)
			{
				SocialDialogButtons.SetText(row, _friends[index].Fullname);
				SocialDialogButtons.Wire(row, null, () => ToggleFriend(index));
			};
		}
	}

	/// <summary>
	/// The buttons and labels of the social dialogs, found by name in the loaded prefab.
	/// </summary>
	internal static class SocialDialogButtons
	{
		// The button named name (any button when name is null) runs action when pressed.
		public static void Wire(GameObject root, string name, Action action)
		{
			foreach (var button in root.GetComponentsInChildren<Button>(true))
			{
				if (name == null || button.gameObject.name == name)
				{
					button.onClick.AddListener(() => action());
					return;
				}
			}
		}

		public static void SetText(GameObject root, string text)
		{
			var label = root.GetComponentInChildren<Text>(true);
			if (label != null)
			{
				label.text = text;
			}
		}
	}
}
