using UnityEngine;

namespace Belsavel.Core
{
/**
 * Class used as an interface to implement to get callbacks when the animator
 * has stopped.
 **/
public interface IS8MeshDelegate
{
    /**
     * Called when an animation is completed.
     **/
    void AnimationDidFinish();	
}
}
