/*
 * Log levels numbered one to seven, so default(AdjustLogLevel) is zero and matches no member.
 */
namespace com.adjust.sdk
{
    public enum AdjustLogLevel
    {
        Verbose = 1,
        Debug = 2,
        Info = 3,
        Warn = 4,
        Error = 5,
        Assert = 6,
        Suppress = 7,
    }
}
