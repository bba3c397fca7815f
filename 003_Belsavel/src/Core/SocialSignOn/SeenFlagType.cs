namespace Belsavel.Core.SocialSignOn
{
    // Kinds of content the player can have seen.
    public enum SeenFlagType
    {
        Quest,
    }
}
