// Namespaces of the ZENDEZO schema that ISZL files import while nothing in them is used yet:
// one internal marker each, so that the imports resolve.
namespace ZENDEZO.Entities.ISZL { internal static class NamespaceMarker { } }
namespace ZENDEZO.EntityConfig { internal static class NamespaceMarker { } }
namespace ZENDEZO.EntityConfig.Interfaces { internal static class NamespaceMarker { } }
namespace ZENDEZO.Proceed.Datasets { internal static class NamespaceMarker { } }
namespace ZENDEZO.Common { internal static class NamespaceMarker { } }
