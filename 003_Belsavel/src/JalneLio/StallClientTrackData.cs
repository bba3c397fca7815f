/*
 * Holds stall statistics: the count, the average and maximum stall time, and the standard
 * deviation of stall times.
 */
using Belsavel.Core;
using UnityEngine;

namespace Belsavel.JalneLio
{
	public class StallClientTrackData : JalneLioTrackData
	{
		public int stalls = 0;
		public float stallsAverageTime = 0f;
		public float stallsMaxTime = 0f;
		public float stallsTimeStdDeviation = 0f;
	}
}
