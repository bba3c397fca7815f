using System;

namespace Belsavel.Core
{
    public static class StringExtensions
    {
        // At most maxLength characters from the start; null stays null.
        public static string Truncate(this string value, int maxLength)
        {
            if (value == null || value.Length <= maxLength)
            {
                return value;
            }
            return value.Substring(0, maxLength);
        }

        // Every occurrence of substring taken out; null stays null.
        public static string RemoveSubstring(this string value, string substring)
        {
            return value == null || string.IsNullOrEmpty(substring) ? value : value.Replace(substring, string.Empty);
        }

        // True for an absolute http or https address.
        public static bool CheckValidURL(this string value)
        {
            Uri uri;
            return !string.IsNullOrEmpty(value)
                && Uri.TryCreate(value, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }

        // Billions, millions and thousands get a B, M or K suffix, the scaled value formatted with format.
        public static string FormatInBMK(this float value, string format)
        {
            float magnitude = Math.Abs(value);
            if (magnitude >= 1000000000f)
            {
                return (value / 1000000000f).ToString(format) + "B";
            }
            if (magnitude >= 1000000f)
            {
                return (value / 1000000f).ToString(format) + "M";
            }
            if (magnitude >= 1000f)
            {
                return (value / 1000f).ToString(format) + "K";
            }
            return value.ToString(format);
        }
    }
}
