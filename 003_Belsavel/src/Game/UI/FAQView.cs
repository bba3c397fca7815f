/*
 * Handles the FAQ view's terms, privacy and help buttons. Each one builds a message dialog with a
 * localized attention title, the browser confirmation text and a continue button, hides the cancel
 * button, and presents the dialog immediately. The browser opens only from the continue action, so
 * a link is never followed without the player confirming.
 */
using Belsavel.Core;
using Belsavel.UI;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Game.UI
{
	public class FAQView : MonoBehaviour
	{
		public void OpenTOSURL()
		{
			string continueButtonText = Singleton<AppStrings>.Instance.StringForKey("GENERIC_WORD:CONTINUE");
			// The delegate defers opening the page until the dialog's continue action runs.
			Action openAction = delegate {
				Application.OpenURL("http://www.gamepublisher.example/terms");
			};
			var messageController = new MessageViewController(Singleton<AppStrings>.Instance.StringForKey("GENERIC_WORD:ATTENTION"), Singleton<AppStrings>.Instance.StringForKey("BROWSER:CONFIRMATION_MESSAGE"), 
														"MessageDialog", continueButtonText, null, openAction, null, hideCancelButton:true);
			MessageViewController.Present(messageController, ViewPresentation.Immediate); 
		}
		
		public void OpenPrivacyURL()
		{
			string continueButtonText = Singleton<AppStrings>.Instance.StringForKey("GENERIC_WORD:CONTINUE");
			Action openAction = delegate {
				Application.OpenURL("http://www.gamepublisher.example/privacy");
			};
			var messageController = new MessageViewController(Singleton<AppStrings>.Instance.StringForKey("GENERIC_WORD:ATTENTION"), Singleton<AppStrings>.Instance.StringForKey("BROWSER:CONFIRMATION_MESSAGE"), 
														"MessageDialog", continueButtonText, null, openAction, null, hideCancelButton:true);
			MessageViewController.Present(messageController, ViewPresentation.Immediate); 
		}
		
		public void OpenHelpURL()
		{
			string continueButtonText = Singleton<AppStrings>.Instance.StringForKey("GENERIC_WORD:CONTINUE");
			Action openAction = delegate {
				// The help address is read from shared constants when continue is pressed, not
				// when the dialog is built.
				Application.OpenURL(Singleton<Core.AppConstants.SharedConstants>.Instance.HelpUrl);
			};
			var messageController = new MessageViewController(Singleton<AppStrings>.Instance.StringForKey("GENERIC_WORD:ATTENTION"), Singleton<AppStrings>.Instance.StringForKey("BROWSER:CONFIRMATION_MESSAGE"), 
														"MessageDialog", continueButtonText, null, openAction, null, hideCancelButton:true);
			MessageViewController.Present(messageController, ViewPresentation.Immediate); 
		}
	}
}
