using UnityEngine;

namespace Belsavel.UI
{
    /// <summary>
    /// Marks a serialized reference that may be left empty in the inspector.
    /// </summary>
    public class OptionalAttribute : PropertyAttribute
    {
    }
}
