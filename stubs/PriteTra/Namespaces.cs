// Stand-in for the platform (not in the repository): namespaces the schema files import while no caller
// uses a member of them yet. Each holds one internal marker so that the imports resolve.
namespace PriteTra.Expression.Parsing { internal static class NamespaceMarker { } }
namespace PriteTra.Common.Reference { internal static class NamespaceMarker { } }
namespace PriteTra.Common.Procedures { internal static class NamespaceMarker { } }
namespace VCLib.Data.Common { internal static class NamespaceMarker { } }
namespace VCLib.View.Common { internal static class NamespaceMarker { } }
namespace VCLib.Expressions { internal static class NamespaceMarker { } }
namespace VCLib.Entities.Expressions { internal static class NamespaceMarker { } }
namespace Insured.Common.Constants { internal static class NamespaceMarker { } }
namespace Insured.Common.Helpers { internal static class NamespaceMarker { } }
namespace Insured.Common.View { internal static class NamespaceMarker { } }
namespace Insured.Common.ExtIntegration { internal static class NamespaceMarker { } }
