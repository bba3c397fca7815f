using Belsavel.Audio;
using Belsavel.Core;

namespace Belsavel.Game
{
	/// <summary>
	/// Loads one sound into the audio controller's cache so its first play does not wait.
	/// </summary>
	public class AudioLoadingProcess : IAsyncProcess
	{
		private readonly string _filename;

		public event AsyncProcessor.OnCompleteAction OnComplete;

		public AudioLoadingProcess(string filename)
		{
			_filename = filename;
		}

		public void Start()
		{
			Singleton<AudioController>.Instance.LoadSound(_filename, loaded =>
			{
				if (OnComplete != null)
				{
					OnComplete(loaded ? 1 : 0, loaded ? 0 : 1);
				}
			});
		}
	}
}
