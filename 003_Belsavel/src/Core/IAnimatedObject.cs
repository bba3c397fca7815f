/*
 * An object that can start its animation and be told when that animation has finished.
 */
namespace Belsavel.Core
{
    public interface IAnimatedObject
    {
        void Play();
        void AnimationFinished();
    }
}
