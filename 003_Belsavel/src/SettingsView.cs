/*
 * A settings screen that shows and edits the player's preferences and account links through
 * SettingsViewController. Awake sets up the social button slots and subscribes to server Facebook
 * login and logout events, so the connect and disconnect buttons follow the connection state.
 * OnDestroy removes those subscriptions. Configure must run before any toggle or button handler,
 * since every handler forwards to the controller it stores. Configure also picks the Google Play
 * login or logout button, loads the toggle states from the controller, and fills in the support ID
 * and version text.
 */
using Belsavel.Core;
using Belsavel.Game;
using Belsavel.Game.UI;
using Belsavel.Social;
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;
using System;

public class SettingsView : MonoBehaviour
{
    [SerializeField]
    private Toggle _soundsToggle;
	
    [SerializeField]
    private Toggle _musicToggle;
	
	[SerializeField]
	private Toggle _notificationsToggle;
	
	[SerializeField]
    private Toggle _hintsToggle;
	
	[SerializeField]
    private Toggle _rotationToggle;
	
	[SerializeField]
	private FontController _userId;
	
    [SerializeField]
    private Button _googlePlayButton;
	
	[SerializeField]
    private Button _googlePlayLogoutButton;
	
	[SerializeField]
    private Button _gameCenterButton;
	
    [SerializeField]
    private Button _fbConnectButton;
	
    [SerializeField]
    private Button _fbDisconnectButton;
	
	[SerializeField]
	private FontController _versionText;
	
	[SerializeField]
    private GameObject _autoRotateView;

    private SettingsViewController _controller;
	
    private void Awake()
	{		
		// Both platform buttons start hidden, then the Google Play slot is shown. Configure later
		// chooses between its login and logout buttons.
		_googlePlayButton.gameObject.SetActive(false);
		_gameCenterButton.gameObject.SetActive(false);
	
		// Sets slot for Google Play connect
		_googlePlayButton.gameObject.SetActive(true);
		
		UpdateFBButtons();
		
		// These are static events, so OnDestroy must remove the handlers or the events keep
		// calling a destroyed view.
		FBLoginLinker.OnServerFBLoginSuccess += Storm8FBLoginSuccess;
		FBLogoutLinker.OnServerFBLogoutSuccess += Storm8FBLogoutSuccess;
	}
	
	private void OnDestroy()
	{
		FBLoginLinker.OnServerFBLoginSuccess -= Storm8FBLoginSuccess;
        FBLogoutLinker.OnServerFBLogoutSuccess -= Storm8FBLogoutSuccess;
	}
	
	/// <summary>
	/// The request IDs from the login are ignored; only the button state is refreshed.
	/// </summary>
	private void Storm8FBLoginSuccess(string[] appRequestIds)
	{
		UpdateFBButtons();
	}

	private void Storm8FBLogoutSuccess()
	{
		UpdateFBButtons();
	}
	
	public void Configure(SettingsViewController inputController)
	{
		_controller = inputController;
		
		//set the social button state according to Google Play connection	
		if (_controller.IsGooglePlayLoggedIn())
		{
			_googlePlayLogoutButton.gameObject.SetActive(true);
			_googlePlayButton.gameObject.SetActive(false);
		}
		else
		{
			_googlePlayLogoutButton.gameObject.SetActive(false);
			_googlePlayButton.gameObject.SetActive(true);		
		}
	
        _soundsToggle.SetIsOn(_controller.IsSoundEffectsOn());
        _musicToggle.SetIsOn(_controller.IsMusicSoundOn());
		_hintsToggle.SetIsOn(_controller.IsHintsOn());
		_notificationsToggle.SetIsOn(_controller.IsNotificationsOn());
		
        // The auto-rotate row is shown, and its toggle set, only when the application reports
        // rotation is available. Otherwise the row is hidden and the toggle is left as it was.
        if (Singleton<ApplicationController>.Instance.RotationAvailable)
        {
            _autoRotateView.SetActive(true);
            _rotationToggle.SetIsOn(_controller.IsRotationOn());
        }
        else
        {
            _autoRotateView.SetActive(false);
        }
		
	    _userId.text = "Support ID: " + Singleton<UserInfo>.Instance.MobId;
		
	 	_versionText.text = string.Format("v{0}", Belsavel.Core.Initialization.AppConfig.Instance.Version);
	}
	
    public void SoundsToggled(bool enable)
    {
		_controller.SetSoundEffects(enable);	
    }

    public void MusicToggled(bool enable)
    {
        _controller.SetMusicSound(enable);
    }
	
	public void NotificationsToggled(bool enable)
	{
		_controller.SetNotifications(enable);
	}
	
	public void HintsToggled(bool enable)
	{
		_controller.SetHints(enable);
	}
    
	public void RotationToggled(bool enable)
    {
        _controller.SetRotation(enable);
    }
	
	public void SocialPlatformButtonPressed()
	{
		_controller.OpenSocialPlatform();
	}
	
	public void SocialPlatformLogoutButtonPressed()
	{
		_controller.OpenSocialPlatformLogout();
		// Only the logout button is hidden here. The login and logout buttons are chosen again on
		// the next Configure.
		_googlePlayLogoutButton.gameObject.SetActive(false);
	}
	
	public void HelpFaqPressed() 
	{
		_controller.PresentFAQDialog();
	}
			
    private void UpdateFBButtons()
    {
        // Exactly one of the connect and disconnect buttons is visible, chosen by the current
        // connection state.
        if (Singleton<FacebookHelper>.Instance.IsConnected)
        {
			_fbConnectButton.gameObject.SetActive(false);
			_fbDisconnectButton.gameObject.SetActive(true);
        }
        else
        {
			_fbConnectButton.gameObject.SetActive(true);
			_fbDisconnectButton.gameObject.SetActive(false);
        }
    }

    public void FacebookConnectButtonPressed()
    {
        _controller.FacebookLogin();
    }

    public void FacebookDisconnectButtonPressed()
    {
        _controller.FacebookLogout();
    }
}
