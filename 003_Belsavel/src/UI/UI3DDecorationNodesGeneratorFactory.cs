/*
 * Holds one shared decoration-node generator, which defaults to a do-nothing implementation.
 * Setting null makes the next Get create a fresh do-nothing instance.
 */
namespace Belsavel.UI
{
    using UnityEngine;

    using System;

    public class NullUI3DDecorationNodesGenerator : IUI3DDecorationNodesGenerator
    {
        /// <summary>
        /// Does no work but still runs the callback, so callers waiting for completion continue.
        /// </summary>
        public void GenerateNodes(GameObject targetObject, GameObject prefabParent, Action completionCallback)
        {
            if (completionCallback != null)
            {
                completionCallback();
            }
        }
    }

    public class UI3DDecorationNodesGeneratorFactory
    {
        private static IUI3DDecorationNodesGenerator _uiDecorationNodeGeneratorInstance;

        public static IUI3DDecorationNodesGenerator GetUIDecorationNodesGenerator()
        {
            if (_uiDecorationNodeGeneratorInstance == null)
            {
                _uiDecorationNodeGeneratorInstance = new NullUI3DDecorationNodesGenerator();
            }

            return _uiDecorationNodeGeneratorInstance;
        }

        public static void SetUIDecorationNodesGenerator(IUI3DDecorationNodesGenerator uiDecorationNodesGenerator)
        {
            _uiDecorationNodeGeneratorInstance = uiDecorationNodesGenerator;
        }
    }
}
