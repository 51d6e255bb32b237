// Stand-in for the platform (not in the repository): copying field values between objects, and the context
// in which an object says which attributes a copy needs.
using System.Linq;
using PriteTra;
using PriteTra.Common;
using PriteTra.Common.Collections;
using PriteTra.Description;
using PriteTra.Expression;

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

        /// <summary>
        /// Copies the attributes the source lists for the context (its GetRequiredAttributes); with deep, the objects
        /// it owns (owned links, child lists) are copied as new objects, with the attributes listed under them.
        /// </summary>
        public static void CopyFields(BaseObject source, BaseObject target, bool deep, CopyFieldsContext context)
        {
            Copy(source, target, deep, source.GetRequiredAttributes(context));
        }

        private static void Copy(BaseObject source, BaseObject target, bool deep, PathsCollection paths)
        {
            if (paths.Count == 0)
            {
                CopyFields(source, target);
                return;
            }
            foreach (var root in paths.Roots().OfType<StepString>())
            {
                var a = source.Description.GetAttribute(root.Name);
                if (a == null || a.Name == source.Description.PrimaryKey?.Name || target.Description.GetAttribute(a.Name) == null)
                    continue;
                var value = source.Fields[a.Name].Value;
                if (a.Kind == AttributeKind.ChildList)
                {
                    if (deep)
                        foreach (var child in ((ChildList)source.Fields[a.Name]).Items())
                            Copy(child, ((ChildList)target.Fields[a.Name]).AddNewChild(), true, paths.GetCollection(root));
                }
                else if (deep && a.Kind == AttributeKind.OwnedLink && value is BaseObject owned)
                {
                    var copy = target.Apartment.GetInstance(owned.DataName, true);
                    Copy(owned, copy, true, paths.GetCollection(root));
                    target.Fields[a.Name].Value = copy;
                }
                else
                    target.Fields[a.Name].Value = value;
            }
        }
    }

    public class CopyFieldsContext : RequiredAttributeContext
    {
        /// <summary>Which copy it is (e.g. APPEAL_TO_CALL_CENTER.SendCopyOnRedirectContext).</summary>
        public string Context { get; set; }
    }
}
