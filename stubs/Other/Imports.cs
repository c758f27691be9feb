// Stand-in for namespaces that the scripts only import and never use: PathologicalGames (PoolManager),
// GameAnalyticsSDK and UnityEngine.Networking. Each holds one empty marker type so that the import compiles.
namespace PathologicalGames { internal static class Imported { } }

namespace GameAnalyticsSDK { internal static class Imported { } }

namespace UnityEngine.Networking { internal static class Imported { } }
