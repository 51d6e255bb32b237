// Namespaces of ZENDEZO that ISZL's client files (A-D) import while no type of them is in the repository.
namespace ZENDEZO.Extensions { internal static class NamespaceMarker_clientA { } }
