namespace Belsavel.Ads
{
    // The Google Play package name of an app a promotion advertises; a null id is kept as empty.
    public class AndroidAppId
    {
        public string Value { get; private set; }

        public AndroidAppId(string value)
        {
            Value = value ?? string.Empty;
        }

        public override string ToString()
        {
            return Value;
        }
    }
}
