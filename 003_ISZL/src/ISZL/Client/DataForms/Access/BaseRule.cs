/*
 * Base for access rules that tie an entity type to the form that shows it. Object reads the entity
 * at the form's DataPath from the form's data object. Equality and hashing combine the runtime
 * type, Form and the current Object, so two rules of one type over the same form and entity
 * compare equal. NoneRule never grants access.
 */
using PriteTra.Common;
using PriteTra.Expression;
using VCLib.Client.Interfaces;

namespace ISZL.Client.DataForms.Access
{
    namespace Rules
    {
        public abstract class BaseRule<TEntity, TForm> : IApplyAccess
          where TEntity : BaseObject
          where TForm : IDataForm, IProvideAccessFunctions
        {
            public abstract TForm Form { get; set; }
            public abstract bool AcceptAccess();
            public TEntity Object
            {
                // Returns null when the form has no data object. The cast through object requires
                // the attribute at DataPath to be a TEntity.
                get => Form.DataObject == null ? default(TEntity) : (TEntity)(object)Form.DataObject.GetAttribute(Form.DataPath);
            }

            public virtual PathsCollection GetRequiredAttributes() => new PathsCollection();

            public BaseRule(TForm form)
            {
                // Form is abstract, so this assignment goes to the property the subclass declares.
                Form = form;
            }

            public override int GetHashCode()
            {
                // Object is read again on every call, so the hash changes if the form's data
                // object changes.
                return GetType().GetHashCode() ^ (Form?.GetHashCode() ?? 0) ^ (Object?.GetHashCode() ?? 0);
            }

            public override bool Equals(object obj)
            {
                // The type comparison comes first, so the cast is reached only for an object of
                // the same runtime type.
                return object.Equals(obj?.GetType(), GetType()) && object.Equals(((BaseRule<TEntity, TForm>)obj).Form, Form) && object.Equals(((BaseRule<TEntity, TForm>)obj).Object, Object);
            }
        }

        public class NoneRule : BaseRule<BaseObject, IControlsAccessProvider>
        {
            public NoneRule(IControlsAccessProvider form) : base(form)
            {
            }

            public override IControlsAccessProvider Form { get; set; }

            public override bool AcceptAccess() => false;
        }
    }
}
