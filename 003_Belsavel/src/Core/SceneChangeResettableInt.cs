/*
 * Wraps an int that registers with SceneChangeResettableManager on construction, unregisters in
 * its finalizer, and returns to its constructor default on ResetOnSceneChange.
 */
namespace Belsavel.Core
{
    public class SceneChangeResettableInt : ISceneChangeResettable
    {
        public int Value { get; set; }

        public SceneChangeResettableInt(int defaultValue = 0)
        {
            _defaultValue = defaultValue;
            Value = defaultValue;
            SceneChangeResettableManager.Register(this);
        }

        ~SceneChangeResettableInt()
        {
            SceneChangeResettableManager.Unregister(this);
        }

        public void ResetOnSceneChange()
        {
            Value = _defaultValue;
        }

        /// <summary>
        /// Stored apart from Value so each reset restores the original default.
        /// </summary>
        private int _defaultValue;
    }
}
