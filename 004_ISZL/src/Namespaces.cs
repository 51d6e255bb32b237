// Namespaces of the ISZL schema that its files import while nothing in them is used yet:
// one internal marker each, so that the imports resolve.
namespace ISZL.Description.Server { internal static class NamespaceMarker { } }
namespace ISZL.Interface { internal static class NamespaceMarker { } }
// A namespace of the ZENDEZO schema that ISZL entity files import (kept here, not in ZENDEZO.Entities, so that
// ZENDEZO.Client's "Utils" still names the platform's VCLib.Client.Utils).
namespace ZENDEZO.Utils { internal static class NamespaceMarker { } }
