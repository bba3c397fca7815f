using System.Globalization;

namespace Belsavel.Quests
{
    /// <summary>
    /// Matches a key-value event whose value under the key is at least the given number, e.g. a
    /// level finished with 3 stars passes a minimum rating of 2.
    /// </summary>
    public class MinRatingMatcher : KeyValueMatcher
    {
        protected override bool ValueMatches(object eventValue)
        {
            double actual, minimum;
            return double.TryParse(Text(eventValue), NumberStyles.Float, CultureInfo.InvariantCulture, out actual)
                && double.TryParse(Text(_value), NumberStyles.Float, CultureInfo.InvariantCulture, out minimum)
                && actual >= minimum;
        }
    }
}
