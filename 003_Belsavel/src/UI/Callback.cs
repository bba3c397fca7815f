/*
 * Declares a parameterless void delegate type for the UI namespace.
 */
namespace Belsavel.UI
{
    public delegate void Callback();
}
