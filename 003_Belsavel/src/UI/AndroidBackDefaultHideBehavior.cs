/*
 * Hides the view through its ViewShowHideHelper when the back button is pressed, but only after
 * the show has ended. A press that comes while the view is still showing is remembered and
 * replayed then.
 */
using UnityEngine;
namespace Belsavel.UI
{
public class AndroidBackDefaultHideBehavior : MonoBehaviour, IViewEventSubscriber, IViewShowEndSubscriber
{
	private bool _delayedClose = false;
	private bool _canPress = false;
	void Start()
	{
		ViewShowHideHelper viewShowHide = GetComponent<ViewShowHideHelper>();
		viewShowHide.Subscribe(this);
		Singleton<AndroidBackButtonManager>.Instance.AndroidBackButtonPressedStack += OnBackButtonPressed;
	}

	private void OnBackButtonPressed()
	{
		if(_canPress)
		{
			GetComponent<ViewShowHideHelper>().DoHideView();
			// Cleared so a second press cannot hide the view twice.
			_canPress = false;
		}
		else
		{
			// A press that comes before the show ends is deferred, not dropped.
			_delayedClose = true;
		}
	}


	public void OnViewShowEnd(GameObject view)
	{
		ViewShowHideHelper viewShowHide = GetComponent<ViewShowHideHelper>();
		viewShowHide.Unsubscribe(this);
		_canPress = true;
		if(_delayedClose)
		{
			OnBackButtonPressed();
		}
	}

	void OnDestroy()
	{
		if(Singleton<AndroidBackButtonManager>.Instance != null) {
			Singleton<AndroidBackButtonManager>.Instance.AndroidBackButtonPressedStack -= OnBackButtonPressed;
		}
	}
}
}
