/*
 * Forwards invite-button taps to the controller given in Configure, which must run before any tap.
 */
using UnityEngine;

using Belsavel.Core;

namespace Belsavel.Game
{
	public class InviteIntroDialogView : MonoBehaviour,IConfigurable<InviteIntroDialogController>
	{
		private InviteIntroDialogController  _controller = null;

	    public void Configure(InviteIntroDialogController controller)
	    {
	    	_controller = controller;
	    }

	    public void OnInviteButtonTapped()
	    {
	    	_controller.InviteFriends();
	    }
	}
}
