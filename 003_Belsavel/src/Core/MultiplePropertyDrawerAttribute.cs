/*
 * Unity property attribute that carries a list of inspector extension names, turning a null params
 * array into an empty one so Extensions starts non-null.
 */
using UnityEngine;

namespace Belsavel.Core
{
    public class MultiplePropertyDrawerAttribute : PropertyAttribute
    {
        public string[]     Extensions { get; set; }
        
        public MultiplePropertyDrawerAttribute(params string[] inspectorExtensions)
        {
            if (inspectorExtensions == null)
            {
                inspectorExtensions = new string[0];
            }

            Extensions = inspectorExtensions;
        }
    }
}
