/*
 * Holds one download report: the byte count, the names of downloaded files and the names of failed
 * files.
 */
namespace Belsavel.JalneLio
{
	public class DownloadClientTrackData : JalneLioTrackData
	{
		public int bytesDownloaded = 0;
		public string[] filesDownloaded;
		public string[] failedDownloads; // files failed to downloaded
	}
}
