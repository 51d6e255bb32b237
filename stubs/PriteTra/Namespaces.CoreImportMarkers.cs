// Stand-in for the platform (not in the repository): namespaces the ISZL client files (A-D) import while no
// caller uses a member of them yet. Each holds one internal marker so that the imports resolve.
namespace PriteTra.Backbone { internal static class NamespaceMarker_CoreImports { } }
namespace PriteTra.Transactional { internal static class NamespaceMarker_CoreImports { } }
namespace PriteTra.Data.DbEngine { internal static class NamespaceMarker_CoreImports { } }
namespace PriteTra.Controls { internal static class NamespaceMarker_CoreImports { } }
namespace PriteTra.Controls.ObjectList { internal static class NamespaceMarker_CoreImports { } }
namespace PriteTra.DataModel { internal static class NamespaceMarker_CoreImports { } }
namespace PriteTra.Entities.Common { internal static class NamespaceMarker_CoreImports { } }
namespace PriteTra.DataForms { internal static class NamespaceMarker_CoreImports { } }
namespace PriteTra.Client.ClientModules.UI { internal static class NamespaceMarker_CoreImports { } }
namespace PriteTra.Printing { internal static class NamespaceMarker_CoreImports { } }
namespace PriteTra.Printing.IO { internal static class NamespaceMarker_CoreImports { } }
namespace PriteTra.Common.Logic { internal static class NamespaceMarker_CoreImports { } }
namespace PriteTra.Common.FieldFormat { internal static class NamespaceMarker_CoreImports { } }
namespace PriteTra.Common.Extensions { internal static class NamespaceMarker_CoreImports { } }
namespace PriteTra.Expression.Services { internal static class NamespaceMarker_CoreImports { } }
namespace PriteTra.Expression.Operands { internal static class NamespaceMarker_CoreImports { } }
namespace PriteTra.Expression.Operators { internal static class NamespaceMarker_CoreImports { } }
namespace PriteTra.UI.Interfaces { internal static class NamespaceMarker_CoreImports { } }
namespace PriteTra.Client.Search { internal static class NamespaceMarker_CoreImports { } }
namespace PriteTra.DataAccess.Entities { internal static class NamespaceMarker_CoreImports { } }
namespace VCLib.Entities.Modules { internal static class NamespaceMarker_CoreImports { } }
namespace VCLib.SDProcessing.request { internal static class NamespaceMarker_CoreImports { } }
namespace VCLib.SDProcessing.Common { internal static class NamespaceMarker_CoreImports { } }
namespace VCLib.Extensions.Entity { internal static class NamespaceMarker_CoreImports { } }
namespace VCLib.Client.Search { internal static class NamespaceMarker_CoreImports { } }
