using System;
using System.Text;

namespace Belsavel.Core
{
    public static class MathUtils
    {
        public static int RoundDoubleToInt(double value)
        {
            return (int)Math.Round(value, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Stable non-negative hash of a string and a user id (FNV-1a over their UTF-8 text), the
        /// same on every run and device.
        /// </summary>
        public static int ComputeHash(string text, int userId)
        {
            uint hash = 2166136261;
            foreach (byte b in Encoding.UTF8.GetBytes((text ?? string.Empty) + ":" + userId))
            {
                hash = (hash ^ b) * 16777619;
            }
            return (int)(hash & 0x7FFFFFFF);
        }

        public static string GetKey(int first, int second)
        {
            return first + "," + second;
        }
    }
}
