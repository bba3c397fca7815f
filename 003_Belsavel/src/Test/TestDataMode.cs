namespace Belsavel.Test
{
    /// <summary>
    /// Whose data a performance test run plays with: the player's own, or a test user's that the
    /// test case provider names (GetTestUserIdentifier).
    /// </summary>
    public enum TestDataMode
    {
        CurrentUser,
        TestUser,
    }
}
