// Stand-in for the UnityEngine.Assertions namespace: the game imports it but uses none of its types; this keeps the namespace visible from the stand-in assembly.
namespace UnityEngine.Assertions
{
    public static class NamespaceMarker { }
}
