/*
 * At Start, moves this object under the first object found for any listed tag, trying tags in
 * array order; an empty array leaves it unchanged.
 */
namespace Belsavel.Core
{
    using UnityEngine;

    public class ParentObjectToTag : MonoBehaviour
    {
        [Tooltip("Tags to parent this object to, in priority order.\nIf one tag is not found, the next one in the array will be searched for.")]
        public string[] tags = new string[0];

        void Start()
        {
            for (int i = 0; i < this.tags.Length; ++i)
            {
                GameObject r = GameObject.FindWithTag(tags[i]);
                if (r != null)
                {
                    if (r.transform != this.transform.parent)
                    {
                        // Passing false keeps the local position, rotation and scale, so world
                        // placement shifts to follow the new parent.
                        this.transform.SetParent(r.transform, false);
                    }
                    break;
                }
            }
        }
    }
}
