/*
 * Adapter to a crash reporting service: sets the user identifier, level and key-value pairs,
 * leaves breadcrumbs, sends a test message, and tracks named user flows through begin, end, fail
 * or cancel, each flow carrying a value in cents.
 */
using Belsavel.Core.DependencyInjection;

namespace Belsavel.Core
{
    public interface ICrashReporterDelegate
    {
        string CrashReporterName { get; }

        void SetUserIdentifier(string userIdentifier);

        void SetUserLevel(int level);

        void SetKeyValue(string key, string value);

        void LeaveBreadcrumb(string breadcrumb);

        void BeginUserflow(string name, int valueInCents);

        void EndUserflow(string name);

        void FailUserflow(string name);

        void CancelUserflow(string name);

        void SetUserflowValue(string name, int valueInCents);

        void SendTestMessage(string message);
    }
}
