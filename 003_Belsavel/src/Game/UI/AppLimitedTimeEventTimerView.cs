/*
 * A Unity component that shows a days, hours, minutes and seconds countdown for a special world
 * event. Start configures it with the event the user can participate in, or hides it when there is
 * none. Configure loads the background sprite, fills the labels and starts a coroutine that
 * refreshes them every half second. OnDestroy stops that coroutine.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Game.LimitedTimeEvents;
using UnityEngine;
using UnityEngine.UI;
using Belsavel.UI;
using Belsavel.LimitedTimeEvents;

namespace Belsavel.Game.UI
{
public class AppLimitedTimeEventTimerView : MonoBehaviour, IConfigurable<SpecialWorldEvent>
{
	[SerializeField]
	private Image _timerBackground;
	[SerializeField]
	private FontController _daysLabel;
	[SerializeField]
	private FontController _hoursLabel;
	[SerializeField]
	private FontController _minutesLabel;
	[SerializeField]
	private FontController _secsLabel;
	private int _eventId;

	private CoroutineHelper _timerCoroutineHelper;

	private void Start()
	{
		var specialEvent = LimitedTimeEventManagerLocator.GetManager().ActiveEventUserCanParticipateIn() as SpecialWorldEvent;
		if (specialEvent != null)
		{
			Configure(specialEvent);
			gameObject.SetActive(true);
		}
		else
		{
			gameObject.SetActive(false);
		}
	}

	private void OnDestroy()
	{
		DestroyTimer();
	}

	public void Configure(SpecialWorldEvent specialEvent)
	{
		_eventId = specialEvent.EventId;
		var enable = false;
		// The view stays hidden when the id is not positive or the event has no background image.
		if (_eventId > 0)
		{
			string backgroundImageFilename = specialEvent.EventTimerBackgroundImageFilenameString;
			if (backgroundImageFilename != null)
			{
				_timerBackground.AsyncLoadSprite(backgroundImageFilename);
				Refresh();
				SetupTimer();
				enable = true;
			}
		}
		gameObject.SetActive(enable);
	}

	private void SetupTimer()
	{
		// The null check stops a second Configure call from starting another coroutine.
		if (_eventId > 0 && _timerCoroutineHelper == null)
		{
			_timerCoroutineHelper = CoroutineHelper.StartCoroutine(UpdateTimer());
		}
	}

	private void DestroyTimer()
	{
		if (_timerCoroutineHelper != null)
		{
			_timerCoroutineHelper.Stop();
			_timerCoroutineHelper = null;
		}
	}

	private IEnumerator UpdateTimer()
	{
		while (true)
		{
			// Refreshing twice a second keeps the seconds label from lagging by up to a full
			// second.
			yield return new WaitForSeconds(0.5f);
			Refresh();
		}
	}

	private void Refresh()
	{
		if (_eventId > 0)
		{
			// Negative remaining time is clamped to 0, so an ended event shows all zeros. For
			// example, 90061 seconds shows 01, 01, 01 and 01. Days above 99 print with more
			// digits.
			int timeLeft = Math.Max (AppLimitedTimeEventUtil.GetRemainingTimeForEvent (_eventId), 0);
			var time = TimeSpan.FromSeconds (timeLeft);
        	_daysLabel.text = time.Days.ToString ("00");
			_hoursLabel.text = time.Hours.ToString ("00");
			_minutesLabel.text = time.Minutes.ToString ("00");
			_secsLabel.text = time.Seconds.ToString ("00");
		}
	}
}
}
