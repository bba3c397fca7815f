/*
 * Gives the seconds between two DateTimes as fromTime minus the receiver, so a later fromTime is
 * positive.
 */
using System;
using UnityEngine;

namespace Belsavel.Core {
	public static class DateTimeExtensions {
		public static int IntSecondsPassedFrom(this DateTime time, DateTime fromTime) {
			// The int cast truncates toward zero, so 2.9 becomes 2 and -2.9 becomes -2.
			return (int)SecondsPassedFrom(time, fromTime);
		}

		public static float SecondsPassedFrom(this DateTime time, DateTime fromTime) {
			return (float)(fromTime - time).TotalSeconds;
		}
	}
}
