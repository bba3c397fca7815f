/*
 * Reads object names, tags and layers from a tutorial action message, using empty arrays when any
 * are absent. GetObjectList resolves names and then tags to scene objects, and GetComponentList
 * reads one component type from that result.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Belsavel.Tutorials.Actions
{
	/// <summary>
	/// The game objects a tutorial action works on, named in its message by object name or tag.
	/// </summary>
	public class TutorialActionGameObjectInfo : ITutorialActionInfo
	{
		/// <summary>
		/// Used only to add the action's type name to missing-object warnings; may be null.
		/// </summary>
		private readonly ITutorialAction _owner;

		public string[] objectNames { get; private set; }
		public string[] tagNames { get; private set; }
		public string[] layerNames { get; private set; }

		public TutorialActionGameObjectInfo(TutorialActionMessage message) : this(message, null)
		{
		}

		public TutorialActionGameObjectInfo(TutorialActionMessage message, ITutorialAction owner)
		{
			_owner = owner;
			LoadFromMessage(message);
		}

		public void LoadFromMessage(TutorialActionMessage message)
		{
			var info = message.gameObjectInfo;
			// Empty arrays instead of null let the lookup loops run unchecked when the message
			// lacks gameObjectInfo or one of its lists.
			objectNames = info != null && info.names != null ? info.names : new string[0];
			tagNames = info != null && info.tags != null ? info.tags : new string[0];
			layerNames = info != null && info.layers != null ? info.layers : new string[0];
		}

		/// <summary>Active objects with one of the names or tags, each once, in message order.</summary>
		public GameObject[] GetObjectList()
		{
			var objects = new List<GameObject>();
			foreach (string objectName in objectNames)
			{
				GameObject found = GameObject.Find(objectName);
				// A missing name is logged and skipped, so the result may be shorter than
				// objectNames.
				if (found == null)
				{
					Debug.LogWarning("TutorialActionGameObjectInfo: no object named " + objectName + (_owner != null ? " for " + _owner.GetType().Name : ""));
				}
				else if (!objects.Contains(found))
				{
					objects.Add(found);
				}
			}
			// Tag matches follow name matches, and an object found both ways keeps its name
			// position: names [A] plus tag objects [B, A] give [A, B].
			foreach (string tagName in tagNames)
			{
				foreach (GameObject found in GameObject.FindGameObjectsWithTag(tagName))
				{
					if (!objects.Contains(found))
					{
						objects.Add(found);
					}
				}
			}
			return objects.ToArray();
		}

		/// <summary>The T components on the listed objects.</summary>
		public List<Component> GetComponentList<T>() where T : Component
		{
			var components = new List<Component>();
			foreach (GameObject go in GetObjectList())
			{
				// Objects without a T are skipped.
				T component = go.GetComponent<T>();
				if (component != null)
				{
					components.Add(component);
				}
			}
			return components;
		}
	}
}
