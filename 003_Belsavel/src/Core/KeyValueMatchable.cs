namespace Belsavel.Core
{
    /// <summary>
    /// One named value of an event, e.g. "QuestCriterionMessage.rating" = 3.
    /// </summary>
    public class KeyValueMatchable
    {
        public KeyValueMatchable(string key, object value)
        {
            Key = key;
            Value = value;
        }

        public string Key { get; private set; }
        public object Value { get; private set; }
    }
}
