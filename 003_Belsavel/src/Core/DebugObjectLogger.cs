/*
 * Provides scene debugging helpers. A MonoBehaviour routes its StartCoroutine through
 * CoroutineHelper, and a logger writes the active object hierarchy to a stream as indented lines
 * with child counts. Static reflection queries filter components and count objects by type. The
 * hierarchy output recurses over active objects only and collapses everything at MaximumDepth into
 * one descendant total.
 */
using System;
using System.Linq;
using System.Reflection;
using System.IO;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace Belsavel.Core
{
    public class DebugMonoBehaviour : MonoBehaviour
    {
        /// Wraps StartCoroutineWithBehaviour, taking the debug behaviour that called it, 
        /// and passing it along to MonoBehaviour
        public new Coroutine StartCoroutine(IEnumerator coroutine)
        {
            // The new keyword hides MonoBehaviour.StartCoroutine instead of overriding it, so only
            // calls made through a DebugMonoBehaviour-typed reference take this path.
            var hero = CoroutineHelper.StartCoroutineWithBehaviour(coroutine, this, null, false);

            return hero.Coroutine;
        }
    }

    /// <summary>
    /// Simple Unity debugger that writes the hierarchy of active scene objects, of the form 
    /// [<child or descendant count>] <full object name>
    /// </summary>
    public class DebugObjectLogger : MonoBehaviour
    {
        /// <summary>
        /// Target log file name
        /// </summary>
        [SerializeField]
        public string DebugLogFile = "DebugObjectLog.txt";

        /// <summary>
        /// Controls the embedding level to expand; 1 for root, 2 for first level children, ...
        /// </summary>
        [SerializeField]
        public int MaximumDepth = 5;

        [SerializeField]
        public bool TrackAllCoroutines = false;

        StreamWriter _outputStream = null;
        
        public DebugObjectLogger()
        {
            
        }

        private void Awake()
        {
        }

        void Start()
        {
        }

        public static bool IsSameOrSubclassOf(UnityEngine.Object obj, Type type)
        {
            // Matches the exact type or a class derived from it; interfaces are not matched,
            // because IsSubclassOf does not cover them.
            return (obj.GetType().IsSubclassOf(type) || obj.GetType() == type);
        }

        public static Component[] GetComponentsContainingPrivateMethod(Component[] components, string methodName)
        {
            // GetMethod with NonPublic and EmptyTypes finds a parameterless non-public instance
            // method. Private methods declared only on a base class are not found.
            var result = from component in components
                           where component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
                           select component;

            return result.ToArray() ?? new Component[0];
        }

        public static int GetNumberOfObjectsOfType(UnityEngine.Object[] objects, Type type)
        {
            var result = (from obj in objects
                          where IsSameOrSubclassOf(obj, type)
                          select obj).Count();
            
            return result;
        }

        public static int GetDescendantCount(GameObject gameObject)
        {
            // An inactive object counts as zero here, but its parent's childCount still includes
            // it.
            if(!gameObject.activeInHierarchy) { return 0; }

            // The total is the direct children, active or not, plus the descendants of each active
            // child. For example, one inactive child with three children of its own and one active
            // child with one child give 2 + 0 + 1 = 3.
            int total = gameObject.transform.childCount;

            var enumerator = gameObject.transform.GetEnumerator();
            while(enumerator.MoveNext())
            {
                Transform transform = enumerator.Current as Transform;
                total += GetDescendantCount(transform.gameObject);
            }

            return total;
        }

        private void DisplayObjectHierarchy(GameObject gameObject, int currentDepth = 1)
        {
            if(!gameObject.activeInHierarchy) { return; }

            // Indents two spaces for each level below the root, so depth 3 gets four spaces.
            for (int i = 0; i < currentDepth - 1; ++i)
            {
                _outputStream.Write("  ");
            }

            // Below the depth limit, the line shows the direct child count, which includes
            // inactive children that are then skipped. At the limit, the line shows the full
            // active-descendant count and recursion stops.
            if(currentDepth < MaximumDepth)
            {
                _outputStream.WriteLine("[" + gameObject.transform.childCount + "] " + gameObject.GetFullName());
                var enumerator = gameObject.transform.GetEnumerator();

                while(enumerator.MoveNext())
                {
                    Transform transform = enumerator.Current as Transform;
                    DisplayObjectHierarchy(transform.gameObject, currentDepth + 1);
                }
            }
            else
            {
                _outputStream.WriteLine("[" + GetDescendantCount(gameObject) + "] " + gameObject.GetFullName());
            }
        }
    }

public class InspectorViewer : Singleton<InspectorViewer> {
	public List<string> inspectableTypes;
	
	public bool refreshEveryFrame = false;
}

}
