/*
 * A playing sound that callers can stop through this handle.
 */
namespace Belsavel.Audio {
	public interface IAudioNode {
		void Stop();
	}
}
