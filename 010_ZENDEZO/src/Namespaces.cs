// Namespaces of the ZENDEZO server that ISZL files import while nothing in them is used yet: one internal
// marker each, so that the imports resolve.
namespace ZENDEZO.Server.WebApi { internal static class NamespaceMarker { } }
