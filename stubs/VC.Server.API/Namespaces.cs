// Stand-in for the platform (not in the repository): namespaces of the web API that the schema files
// import while no caller needs a type from them.
namespace VC.Server.API.Controllers { internal static class NamespaceMarker { } }
namespace VC.Server.API.CoreServices.Repository { internal static class NamespaceMarker { } }
namespace VC.Server.API.CoreServices.Services.Facilities { internal static class NamespaceMarker { } }
namespace VC.Server.API.Entities.Common { internal static class NamespaceMarker { } }
namespace VC.Server.API.Entities.Common.Additionals { internal static class NamespaceMarker { } }
namespace VC.Server.API.Entities.Exceptions { internal static class NamespaceMarker { } }
namespace VC.Server.API.Entities.Models { internal static class NamespaceMarker { } }
namespace VC.Server.API.Helpers.CoreServices { internal static class NamespaceMarker { } }
namespace VCLib.WebApi { internal static class NamespaceMarker { } }
