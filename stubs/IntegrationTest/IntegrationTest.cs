// Stands in for Unity Test Tools' IntegrationTest (global): logs and keeps each test object's pass or fail.
using UnityEngine;

public static class IntegrationTest
{
	/// <summary>
	/// Every verdict so far, in order ("passed: NAME" or "failed: NAME[: reason]"), for the runner that started the tests.
	/// </summary>
	public static readonly System.Collections.Generic.List<string> Results = new System.Collections.Generic.List<string>();

	public static void Pass() { Pass(null); }
	public static void Pass(GameObject go) { Report(go, true, null); }
	public static void Fail() { Fail(null); }
	public static void Fail(GameObject go) { Fail(go, null); }
	public static void Fail(GameObject go, string reason) { Report(go, false, reason); }

	public static void Assert(bool condition) { if (!condition) Fail(null, "assertion failed"); }

	static void Report(GameObject go, bool passed, string reason)
	{
		string name = go != null ? go.name : "test";
		Results.Add((passed ? "passed: " : "failed: ") + name + (reason != null ? ": " + reason : ""));
		if (passed) Debug.Log("IntegrationTest passed: " + name);
		else Debug.LogError("IntegrationTest failed: " + name + (reason != null ? ": " + reason : ""));
	}
}
