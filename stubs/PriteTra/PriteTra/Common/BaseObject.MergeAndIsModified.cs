// Stand-in for the platform (not in the repository): more of the object that the ISZL client calls: merging
// another object's values with the default mode or only its non-empty values, and whether it was edited.
using System.Linq;
using PriteTra.Common.Collections;
using PriteTra.Expression;

namespace PriteTra.Common
{
    public abstract partial class BaseObject
    {

        /// <summary>
        /// Takes another object's values by the mode; NotEmpty takes every value the other object has (not
        /// null), edited or not, and its new children.
        /// </summary>
        public void MergeFrom(BaseObject source, MergeOverwriteMode mode)
        {
            if (mode != MergeOverwriteMode.NotEmpty)
            {
                MergeFrom(source, mode, null);
                return;
            }
            foreach (var f in source.Fields.Loaded().ToList())
            {
                var name = f.Description.Name;
                if (f is ChildList children)
                {
                    var mine = (ChildList)Fields[name];
                    foreach (var child in children.Items().Where(c => c.IsNew).ToList())
                        mine.Add(child);
                }
                else if (!f.IsNull)
                    Fields[name].Value = f.Value;
            }
        }

        /// <summary>The object is new or one of its loaded values was edited.</summary>
        public bool IsModified() => IsNew || Fields.Loaded().Any(f => f.WasEdited);
    }
}
