/*
 * An empty MonoBehaviour component that declares no fields or methods.
 */
using UnityEngine;


using Belsavel.Core;

namespace Belsavel.PerformanceTracking {
    public class ConnectionErrorTracker : MonoBehaviour
    {
    }
}
