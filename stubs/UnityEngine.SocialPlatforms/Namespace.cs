// Stand-in for the UnityEngine.SocialPlatforms namespace: the game imports it but uses none of its types; this keeps the namespace visible from the stand-in assembly.
namespace UnityEngine.SocialPlatforms
{
    public static class NamespaceMarker { }
}
