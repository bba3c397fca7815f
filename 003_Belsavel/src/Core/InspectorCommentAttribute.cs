using UnityEngine;

namespace Belsavel.Core
{
    /// <summary>
    /// A comment shown above the field in the inspector.
    /// </summary>
    public class InspectorCommentAttribute : PropertyAttribute
    {
        public InspectorCommentAttribute(string comment, bool isWarning = false, string helpUrl = "")
        {
            Comment = comment;
            IsWarning = isWarning;
            HelpUrl = helpUrl;
        }

        public string Comment { get; private set; }
        public bool IsWarning { get; private set; }
        public string HelpUrl { get; private set; }
    }
}
