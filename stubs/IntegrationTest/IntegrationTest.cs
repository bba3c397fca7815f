// Stands in for Unity Test Tools' IntegrationTest (global): logs each test object's pass or fail.
using UnityEngine;

public static class IntegrationTest
{
	public static void Pass() { Pass(null); }
	public static void Pass(GameObject go) { Report(go, true, null); }
	public static void Fail() { Fail(null); }
	public static void Fail(GameObject go) { Fail(go, null); }
	public static void Fail(GameObject go, string reason) { Report(go, false, reason); }

	public static void Assert(bool condition) { if (!condition) Fail(null, "assertion failed"); }

	static void Report(GameObject go, bool passed, string reason)
	{
		string name = go != null ? go.name : "test";
		if (passed) Debug.Log("IntegrationTest passed: " + name);
		else Debug.LogError("IntegrationTest failed: " + name + (reason != null ? ": " + reason : ""));
	}
}
