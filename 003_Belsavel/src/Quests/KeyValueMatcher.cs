/*
 * Quest requirement that checks the key-value pairs an event carries. The virtual ValueMatches is
 * the only step a subclass changes to compare values differently.
 */
using System;
using System.Globalization;
using Belsavel.Core;

namespace Belsavel.Quests
{
    /// <summary>
    /// Matches a key-value event that carries the key with an equal value (compared as text, so 3
    /// and "3" are equal). Events without key-value pairs never match.
    /// </summary>
    public class KeyValueMatcher : IRequirementMatcher
    {
        protected string _key;
        protected object _value;

        public void SetValueToCompare(string key, object value)
        {
            _key = key;
            _value = value;
        }

        public bool Matches()
        {
            return false;
        }

        public bool Matches(IMatchable matchable)
        {
            var holder = matchable as IKeyValueMatchableHolder;
            if (holder == null || holder.Matchables == null)
            {
                return false;
            }
            // When no key is set, any event that has pairs matches, whatever the pairs hold.
            if (_key == null)
            {
                return true;
            }
            foreach (var pair in holder.Matchables)
            {
                // Keys are compared exactly and case-sensitively. The first pair that has the key
                // and an equal value ends the search.
                if (pair.Key == _key && ValueMatches(pair.Value))
                {
                    return true;
                }
            }
            return false;
        }

        protected virtual bool ValueMatches(object eventValue)
        {
            return string.Equals(Text(eventValue), Text(_value), StringComparison.Ordinal);
        }

        /// <summary>
        /// The invariant culture formats numbers the same way on every device, so 1.5 never turns
        /// into "1,5" and fails to equal "1.5".
        /// </summary>
        protected static string Text(object value)
        {
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }
}
