using System.Collections;
using UnityEngine;
using Belsavel.Core;

namespace Belsavel.Game
{
	/// <summary>
	/// A lock on the board that opens the chains of its region once count tiles of its colour
	/// have been removed. The board keeps the locks by colour and region.
	/// </summary>
	public class ChainLock : MonoBehaviour
	{
		public const string PREFAB_NAME = "ChainLock";

		public ChainLockMessage message;

		TextMesh _countText;

		public static ChainLock MakeLock(ChainLockMessage message, Vector3 position)
		{
			GameObject lockObject = new GameObject("ChainLock (" + message.x + "," + message.y + ")");
			lockObject.transform.position = position;
			ChainLock chainLock = lockObject.AddComponent<ChainLock>();
			chainLock.message = new ChainLockMessage(message);
			PrefabLoader.InstantiateOnObject(lockObject, PREFAB_NAME, delegate(GameObject loadedObject) {
				if (loadedObject == null)
				{
					return;
				}
				chainLock._countText = loadedObject.GetComponentInChildren<TextMesh>();
				chainLock.ShowCount(chainLock.message.count);
			});
			return chainLock;
		}

		/// <summary>
		/// The count changes at once (never below 0); the shown number follows after delay.
		/// </summary>
		public void UpdateCount(int count, float delay)
		{
			message.count = Mathf.Max(0, count);
			if (isActiveAndEnabled && delay > 0f)
			{
				StartCoroutine(ShowCountAfterDelay(message.count, delay));
			}
			else
			{
				ShowCount(message.count);
			}
		}

		IEnumerator ShowCountAfterDelay(int count, float delay)
		{
			yield return new WaitForSeconds(delay);
			ShowCount(count);
		}

		void ShowCount(int count)
		{
			if (_countText != null)
			{
				_countText.text = count.ToString();
			}
		}
	}
}
