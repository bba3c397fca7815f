/*
 * Generates nodes for a target object under a prefab parent and takes a completion callback.
 */
using UnityEngine;

namespace Belsavel.UI
{
    public interface IUI3DDecorationNodesGenerator
    {
        void GenerateNodes(GameObject targetObject, GameObject prefabParent, System.Action completionCallback);
    }
}
