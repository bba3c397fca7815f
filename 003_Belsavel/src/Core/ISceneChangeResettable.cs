/*
 * Implemented by objects that must reset their state when the scene changes.
 */
namespace Belsavel.Core
{
    public interface ISceneChangeResettable
    {
        void ResetOnSceneChange();
    }
}
