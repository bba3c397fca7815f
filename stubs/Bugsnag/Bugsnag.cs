// Stands in for bugsnag-unity (global Bugsnag): keeps the user, tabs and breadcrumbs; as a scene object it reports the
// exceptions the player logs. Notified errors and exceptions are kept as reports and written to the log.
using System;
using System.Collections.Generic;
using UnityEngine;

public class Bugsnag : MonoBehaviour
{
	const int MaxBreadcrumbs = 20;
	static readonly List<string> _breadcrumbs = new List<string>();
	static readonly Dictionary<string, Dictionary<string, string>> _tabs = new Dictionary<string, Dictionary<string, string>>();
	static string _userId, _userName, _userEmail;

	public static void SetUser(string userId, string userName, string userEmail) { _userId = userId; _userName = userName; _userEmail = userEmail; }

	public static void AddToTab(string tabName, string attributeName, string attributeValue)
	{
		Dictionary<string, string> tab;
		if (!_tabs.TryGetValue(tabName, out tab)) _tabs[tabName] = tab = new Dictionary<string, string>();
		tab[attributeName] = attributeValue;
	}

	public static void LeaveBreadcrumb(string breadcrumb)
	{
		_breadcrumbs.Add(breadcrumb);
		if (_breadcrumbs.Count > MaxBreadcrumbs) _breadcrumbs.RemoveAt(0);
	}

	/// <summary>
	/// The reports sent, oldest first: the error with the user and the breadcrumbs at the time.
	/// </summary>
	public static readonly List<string> Reports = new List<string>();

	void Awake()
	{
		DontDestroyOnLoad(gameObject);
		Application.logMessageReceived += HandleLog;
	}

	void OnDestroy()
	{
		Application.logMessageReceived -= HandleLog;
	}

	static void HandleLog(string condition, string stackTrace, LogType type)
	{
		if (type == LogType.Exception) Report(condition + "\n" + stackTrace);
	}

	public static void Notify(Exception e)
	{
		Report(e.ToString());
	}

	static void Report(string error)
	{
		var report = "Bugsnag report for user " + _userId + ": " + error + "\nBreadcrumbs:\n  " + string.Join("\n  ", _breadcrumbs);
		Reports.Add(report);
		Debug.LogError(report);
	}
}
