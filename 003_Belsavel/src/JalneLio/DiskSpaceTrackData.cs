using System;

namespace Belsavel.JalneLio
{
	/// <summary>
	/// FreeSpace and TotalSpace are strings and are sent unchanged, with no unit formatting.
	/// </summary>
	public class DiskSpaceTrackData : JalneLioTrackData
	{
		public string FreeSpace{ get; set; }
		public string TotalSpace{ get; set; }
		public Int64 DownloadedContentTotalSize{ get; set; } //dprecated; just keeping to keep schema consitent.
		public Int64 TotalSpaceInCache{ get; set; } //dprecated; just keeping to keep schema consitent.
	}
}
