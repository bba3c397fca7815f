/*
 * Service locator for the audio controller: Resolve returns whatever Provide last stored, and
 * while that is null it falls back to the AudioController singleton instance, so Provide(null)
 * restores the fallback.
 */
namespace Belsavel.Audio
{
    public static class AudioControllerLocator {
        private static IAudioController _audioController = null;
        
        public static void Provide(IAudioController audioController)
        {
            _audioController = audioController;
        }
        
        public static IAudioController Resolve()
        {
            if (_audioController == null)
            {
                return global::Singleton<AudioController>.Instance;
            }
            return _audioController;
        }
    }
}
