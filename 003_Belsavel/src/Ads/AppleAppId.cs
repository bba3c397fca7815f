namespace Belsavel.Ads
{
    // The App Store id of an app a promotion advertises; a null id is kept as empty.
    public class AppleAppId
    {
        public string Value { get; private set; }

        public AppleAppId(string value)
        {
            Value = value ?? string.Empty;
        }

        public override string ToString()
        {
            return Value;
        }
    }
}
