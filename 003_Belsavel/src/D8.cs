using UnityEngine;

namespace Belsavel
{
    /// <summary>
    /// Debug checks that log instead of throwing.
    /// </summary>
    public static class D8
    {
        public static void Assert(bool condition, string message)
        {
            if (!condition)
            {
                Debug.LogError("Assertion failed: " + message);
            }
        }
    }
}
