// Stand-in for the Unity engine: the UnityScript runtime namespaces that the converted scripts name
// in their using lines. An empty namespace is not exported, so each holds one internal type.
namespace Boo.Lang { internal class Namespace { } }
namespace Boo.Lang.Runtime { internal class Namespace { } }
namespace Boo.Lang.Runtime.DynamicDispatching { internal class Namespace { } }
namespace UnityScript.Lang { internal class Namespace { } }
