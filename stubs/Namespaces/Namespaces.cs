// Stands in for outside namespaces the game imports but uses nothing from: each only has to exist.
namespace DG.Tweening { internal static class NamespacePlaceholder { } }
namespace Unibill { internal static class NamespacePlaceholder { } }
namespace CodeStage.AntiCheat.ObscuredTypes { internal static class NamespacePlaceholder { } }
namespace MiniJSON { internal static class NamespacePlaceholder { } }
namespace SimpleJSON { internal static class NamespacePlaceholder { } }
namespace FullSerializer { internal static class NamespacePlaceholder { } }
namespace ModestTree { internal static class NamespacePlaceholder { } }
namespace deVoid.Utils { internal static class NamespacePlaceholder { } }
namespace Pathfinding.Serialization.JsonFx { internal static class NamespacePlaceholder { } }
namespace MagicSchoolProtobuf { internal static class NamespacePlaceholder { } }
namespace MagicSchoolAppMessages { internal static class NamespacePlaceholder { } }
namespace Engine.Foundation.Localization { internal static class NamespacePlaceholder { } }
namespace ProtocBuilder { internal static class NamespacePlaceholder { } }
namespace FacebookCore { internal static class NamespacePlaceholder { } }
namespace Facebook.MiniJSON { internal static class NamespacePlaceholder { } }
namespace UnityEngine.UI.CoroutineTween { internal static class NamespacePlaceholder { } }
