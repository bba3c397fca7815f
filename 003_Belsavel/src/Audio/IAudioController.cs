/*
 * Plays sound effects by file name and returns a node for stopping playback.
 */
namespace Belsavel.Audio {
	public interface IAudioController {
		IAudioNode PlaySFX(string filename, float volume = 1f, float delay = 0f);
	}
}
