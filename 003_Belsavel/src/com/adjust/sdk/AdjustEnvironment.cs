/*
 * Two environments with explicit values zero and one.
 */
namespace com.adjust.sdk
{
    public enum AdjustEnvironment
    {
        Sandbox = 0,
        Production = 1,
    }
}
