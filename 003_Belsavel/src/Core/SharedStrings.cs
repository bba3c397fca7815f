namespace Belsavel.Core
{
    /// <summary>
    /// Texts shared by every app, looked up in AppStrings.
    /// </summary>
    public static class SharedStrings
    {
        public static string NoCost
        {
            get { return AppStrings.Instance.StringForKey("SHARED:NO_COST"); }
        }
    }
}
