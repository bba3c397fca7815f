namespace Belsavel.Audio
{
    public class AudioOptions
    {
        public static AudioOptions Default {
            get {
                return _default;
            }
        }
        /// <summary>
        /// One shared instance with public fields, so changing Default changes it for every caller.
        /// </summary>
        private static AudioOptions _default = new AudioOptions(delay: 0.0f, startTime: 0.0f);
        
        public float delay;
        public float startTime;

        /// <summary>
        /// Initializes a new instance of the <see cref="Belsavel.Audio.AudioOptions"/> class.
        /// </summary>
        /// <param name="delay">Delay.</param>
        /// <param name="startTime">Start time.</param>
        public AudioOptions(float delay = 0, float startTime = 0)
        {
            this.delay = delay;
            this.startTime = startTime;
        }
        
    }
}
