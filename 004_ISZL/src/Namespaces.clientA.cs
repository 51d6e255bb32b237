// Namespaces of ISZL's entities that the client files (A-D) import while no type of them is in the repository.
namespace ISZL.Entities.Interfaces.UI { internal static class NamespaceMarker_clientA { } }
