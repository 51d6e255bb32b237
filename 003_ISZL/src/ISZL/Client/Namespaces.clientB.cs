// Namespaces of the ISZL client that its files import while none of its classes is in the repository:
// each holds one internal marker so that the imports resolve.
namespace ISZL.Client.Common { internal static class NamespaceMarker_clientB { } }
namespace ISZL.Client.Forms { internal static class NamespaceMarker_clientB { } }
namespace ISZL.Client.UI { internal static class NamespaceMarker_clientB { } }
namespace ISZL.Client.CustomControls.CommonSelectors { internal static class NamespaceMarker_clientB { } }
namespace ISZL.Services { internal static class NamespaceMarker_clientB { } }
