/*
 * Subscribes an empty handler to the back-button manager while this object exists, so a press does
 * nothing here.
 */
using UnityEngine;
namespace Belsavel.UI
{
	public class AndroidBackNoOpBehavior : MonoBehaviour
	{
		void Start()
		{
			Singleton<AndroidBackButtonManager>.Instance.AndroidBackButtonPressedStack += NoOp;
		}

		private void NoOp()
		{

		}

		void OnDestroy()
		{
if(Singleton<AndroidBackButtonManager>.Instance != null) {
			Singleton<AndroidBackButtonManager>.Instance.AndroidBackButtonPressedStack -= NoOp;
}
		}
	}
}
