// Stand-ins for namespaces the game only imports (UnityEngine.Networking, Facebook.Unity): nothing
// in them is called.
namespace UnityEngine.Networking { internal static class ImportedOnly { } }
namespace Facebook.Unity { internal static class ImportedOnly { } }
