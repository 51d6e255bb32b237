// Namespaces of the ZENDEZO client that the ISZL client files import while none of their classes is in the
// repository: each holds one internal marker so that the imports resolve.
namespace ZENDEZO.Client.UI { internal static class NamespaceMarker_clientB { } }
