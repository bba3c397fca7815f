/*
 * Keeps the board animations that are running: adding one starts it at once, Animating() prunes
 * finished ones, and Clear() tears everything down. Apart from Clear, finished animations are
 * destroyed only when Animating() is polled.
 */
using System.Collections.Generic;
namespace Belsavel.Game {
    public class BoardAnimationList
    {
        List<IBoardAnimation> _animations = new List<IBoardAnimation>();

        public BoardAnimationList() { }

        public void Add(IBoardAnimation animationToAdd) 
        {
            _animations.Add(animationToAdd);
            animationToAdd.StartAnimation();
        }

        public void Add(List<IBoardAnimation> animationsToAdd) 
        {
            // The whole batch joins the list before any of them is started.
            _animations.AddRange(animationsToAdd);
            foreach (IBoardAnimation animation in animationsToAdd)
            {
                animation.StartAnimation();
            }
        }

        public bool Animating() {
            // An empty list reports false without polling anything.
            if (_animations.Count == 0) {
                return false;
            }

            // Walks backward so RemoveAt(i) never shifts an entry that has not yet been checked.
            for (int i = _animations.Count - 1; i >= 0; i--) {
                var animation = _animations[i];
                if (animation.ShouldDestroy()) {
                    animation.Destroy();
                    _animations.RemoveAt(i);
                }
            }

            return _animations.Count > 0;
        }

        public void Clear() {
            for (int i = _animations.Count - 1; i >= 0; i--) {
                var animation = _animations[i];
                if (animation != null) {
                    animation.Destroy();
                }
            }
            _animations.Clear();
        }
    }
}
