// Stand-in for Unity: namespaces that scripts in src/ import and use nothing from. A namespace with
// no type does not reach a referencing assembly, so each holds one internal marker and no more.
// Boo.Lang.Runtime is Boo's runtime, which NuGet does not serve; it is left empty in the same way.
namespace UnityEngine.SocialPlatforms { internal static class Marker { } }
namespace UnityEngine.SocialPlatforms.GameCenter { internal static class Marker { } }
namespace Boo.Lang.Runtime { internal static class Marker { } }
