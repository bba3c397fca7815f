using System;
using UnityEngine;

namespace Belsavel.Core
{
    /// <summary>
    /// Crash-reporter delegate that forwards every call to Bugsnag.
    /// </summary>
    public class CrittercismDelegate : ICrashReporterDelegate
    {
        public CrittercismDelegate()
        {
        }

        // MESSAGING //
        public string CrashReporterName
        {
            get { return "bugsnag"; }
        }

        public void SetUserIdentifier(string userIdentifier)
        {
            // Only the identifier is sent; the name and email fields are left empty.
            Bugsnag.SetUser(userIdentifier, string.Empty, string.Empty);
        }

        public void SetUserLevel(int level)
        {
            SetKeyValue("level", level.ToString());
        }

        public void SetKeyValue(string key, string value)
        {
            // All custom key/value pairs, including the user level, go into a single metadata tab
            // named "Belsavel".
            Bugsnag.AddToTab("Belsavel", key, value);
        }

        public void LeaveBreadcrumb(string breadcrumb)
        {
            Bugsnag.LeaveBreadcrumb(breadcrumb);
        }

        //Crittercism supports user flows, but Bugsnag does not. Let's just use breadcrumbs and search through them on the backend...
        public void BeginUserflow(string name, int valueInCents = 0)
        {
            // valueInCents is not sent. Each userflow step becomes a breadcrumb whose prefix
            // ("Begin", "End", "Fail" or "Cancel") marks the step.
            Bugsnag.LeaveBreadcrumb("Begin Userflow: " + name);
        }

		public void EndUserflow(string name)
        {
			Bugsnag.LeaveBreadcrumb("End Userflow: " + name);
        }

        public void FailUserflow(string name)
        {
            Bugsnag.LeaveBreadcrumb("Fail Userflow: " + name);
        }

        public void CancelUserflow(string name)
        {
            Bugsnag.LeaveBreadcrumb("Cancel Userflow: " + name);
        }

        public void SendTestMessage(string message)
		{
			// The test message is reported as a handled InvalidOperationException, so it appears
			// as an error event.
			Bugsnag.Notify(new System.InvalidOperationException(message));
        }

        public void SetUserflowValue(string name, int valueInCents)
        {

        }
    }
}
