/*
 * Plays a sound effect once on Awake through the AudioController singleton directly, not
 * AudioControllerLocator, by action name when ActionForAudio is set and otherwise by file name.
 */
using Belsavel.Audio;

namespace Belsavel.Game
{
    public class AudioOnAwakeNoOverlap : UnityEngine.MonoBehaviour
    {
        public string AudioFilename;
        public string ActionForAudio;
        public int period = 10;
       
        void Awake()
        {
            if (string.IsNullOrEmpty(ActionForAudio))
            {
                Singleton<AudioController>.Instance.PlaySFXNoOverlap(AudioFilename, period, 1f);
            }
            else
            {
                Singleton<AudioController>.Instance.PlaySFXNoOverlapForAction(ActionForAudio, period, 1f);
            }
        }

    }
}
