/*
 * Button handler that presents a newly created settings view controller.
 */
using UnityEngine;
using Belsavel.Game;

public class SettingsButtonController : MonoBehaviour 
{
	public void PressedSettingsButton()
	{
		SettingsViewController.Present(new SettingsViewController());
	}
}
