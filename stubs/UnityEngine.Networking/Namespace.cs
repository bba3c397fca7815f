// Stand-in for the UnityEngine.Networking namespace: the game imports it but uses none of its types; this keeps the namespace visible from the stand-in assembly.
namespace UnityEngine.Networking
{
    public static class NamespaceMarker { }
}
