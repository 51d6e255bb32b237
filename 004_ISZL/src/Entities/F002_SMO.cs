using System;
using System.Runtime.Serialization;
using PriteTra.Common;
using PriteTra.Common.Collections;
using PriteTra.Common.Fields;
using PriteTra.Description;
using PriteTra.Expression;

namespace ISZL.Entities
{
	/// <summary>
	/// Единый реестр страховых медицинских организаций
	/// </summary>
	[Serializable]
	public partial class F002_SMO : ISZLDataObject
	{
		#region Имена атрибутов

		/// <summary>
		/// These names are the keys into Fields; the properties below look fields up by them, so a
		/// name here must match the schema's attribute name.
		/// </summary>
		public const string aSMOCOD = "SMOCOD";
		public const string aNAM_SMOK = "NAM_SMOK";
		public const string aLocal = "Local";
		public const string aIsActive = "IsActive";

		#endregion

		public new const string ObjectDescription = "Единый реестр страховых медицинских организаций";
		/// <summary>
		/// `new` hides the base constant, so code that reaches _Entity through the base type gets
		/// the base value, not "ISZL.F002_SMO".
		/// </summary>
		public new const string _Entity = "ISZL.F002_SMO";

		public static readonly StepString siaSMOCOD = new StepString(aSMOCOD);
		public static readonly StepString siaNAM_SMOK = new StepString(aNAM_SMOK);
		public static readonly StepString siaLocal = new StepString(aLocal);
		public static readonly StepString siaIsActive = new StepString(aIsActive);

		public F002_SMO() : base(_Entity) { }
		protected F002_SMO(string DataName) : base(DataName) { }
		protected F002_SMO(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }
		protected F002_SMO(SerializationInfo info, StreamingContext context) : base(info, context) { }

		/// <summary>
		/// Both overrides create this class, so a subclass that does not override them gets
		/// F002_SMO objects.
		/// </summary>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
		{
			return new F002_SMO(od, apartment, pkValue);
		}

		protected override BaseObject KernelGetObject()
		{
			return new F002_SMO(DataName);
		}

		#region Поля

		/// <summary>
		/// The cast throws InvalidCastException if the field under this name is of another field
		/// type.
		/// </summary>
		public StringField SMOCOD { get { return (StringField)Fields[aSMOCOD]; } }
		public StringField NAM_SMOK { get { return (StringField)Fields[aNAM_SMOK]; } }
		public BoolField Local { get { return (BoolField)Fields[aLocal]; } }
		public BoolField IsActive { get { return (BoolField)Fields[aIsActive]; } }

		#endregion

		#region GetInstance

		/// <summary>
		/// With no apartment the instance comes from BaseObject; otherwise from that apartment. The
		/// cast throws if the entity name gives an object of another class.
		/// </summary>
		public static new F002_SMO GetInstance(bool isNew = true, Apartment apartment = null)
		{
			return ((F002_SMO)(apartment == null ? BaseObject.GetInstance(_Entity, isNew) : apartment.GetInstance(_Entity, isNew)));
		}

		public static new F002_SMO GetInstance(object primaryKey, Apartment apartment = null)
		{
			return ((F002_SMO)(apartment == null ? BaseObject.GetInstance(_Entity, primaryKey) : apartment.GetInstance(_Entity, primaryKey)));
		}

		#endregion
	}
}
