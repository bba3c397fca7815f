/*
 * Event handler signature for prefab loader failures, carrying the sender and the failure
 * arguments.
 */
namespace Belsavel.Core
{
    public delegate void PrefabLoaderFailureEventHandler(object sender, PrefabLoaderFailureEventArgs e);
}
