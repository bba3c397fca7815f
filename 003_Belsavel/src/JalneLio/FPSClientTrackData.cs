using System;
using Belsavel.Core;

namespace Belsavel.JalneLio
{
	public class FPSClientTrackData : JalneLioTrackData
	{
		public Int64 TimeSinceTrackingStart;
		//Pre-assigned buckets of data - instead of an array describing FPS values.
		// 0: 0-4 FPS, 1: 5-9, ..., 11: 55-59, 12: >= 60 FPS
		public float[] FPSBucketData;
		
		/// <summary>
		/// Sum of every bucket value, so it totals all observed buckets; zero when FPSBucketData is
		/// null.
		/// </summary>
		public float TimeSpentObserving
		{
			get 
			{
				float count = 0;
				if (FPSBucketData == null) return count;
				for (int i=0; i<FPSBucketData.Length; i++) 
				{
					count += FPSBucketData[i];
				}
				return count; 
			}
		}
	}
}
