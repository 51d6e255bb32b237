// Namespaces of the ISZL client that its files (A-D) import while no type of them is in the repository.
namespace ISZL.Client.UI { internal static class NamespaceMarker_clientA { } }
