// Stand-in for the platform (not in the repository): copying field values between objects, and the context
// in which an object says which attributes a copy needs.
using PriteTra;
using PriteTra.Common;
using PriteTra.Description;

namespace VCLib.Common
{
    public static class Utilities
    {
        /// <summary>Copies the values and links the target also has, except the primary key and child lists.</summary>
        public static void CopyFields(BaseObject source, BaseObject target)
        {
            foreach (var a in source.Description.Attributes)
            {
                if (a.Kind == AttributeKind.ChildList || a.Name == source.Description.PrimaryKey?.Name
                    || a.Name == target.Description.PrimaryKey?.Name || target.Description.GetAttribute(a.Name) == null)
                    continue;
                target.Fields[a.Name].Value = source.Fields[a.Name].Value;
            }
        }
    }

    public class CopyFieldsContext : RequiredAttributeContext
    {
        /// <summary>Which copy it is (e.g. APPEAL_TO_CALL_CENTER.SendCopyOnRedirectContext).</summary>
        public string Context { get; set; }
    }
}
