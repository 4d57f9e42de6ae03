// Stand-in for Unity: namespaces that scripts in src/ import and use nothing from. A namespace with
// no type does not reach a referencing assembly, so each holds one internal marker and no more.
namespace UnityEngine.SocialPlatforms { internal static class Marker { } }
namespace UnityEngine.SocialPlatforms.GameCenter { internal static class Marker { } }
