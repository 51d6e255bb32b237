// Namespaces of the ISZL schema that its files import while nothing in them is used yet:
// one internal marker each, so that the imports resolve.
namespace ISZL.Description.Server { internal static class NamespaceMarker { } }
namespace ISZL.Interface { internal static class NamespaceMarker { } }
