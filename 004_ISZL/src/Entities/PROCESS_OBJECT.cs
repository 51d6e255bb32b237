/*
 * Defines the process object entity that PROCESS_IMPORT_OBJECT extends. It keeps four values in
 * the inherited Fields collection: three GuidFields, ProcessObjectID, RealProcessID and
 * ProcessItemID, and a ParametersData string. Properties look fields up by the name constants, and
 * GetInstance creates or loads instances by the entity name ISZL.PROCESS_OBJECT, through
 * BaseObject or a supplied Apartment.
 */
using System;
using System.Runtime.Serialization;
using PriteTra.Expression;
using VCLib.Entities;
using VCLib.Expressions.Forms;
using PriteTra;
using PriteTra.Common;
using PriteTra.Common.Fields;
using PriteTra.Common.Handlers;
using PriteTra.Common.UI;
using PriteTra.Common.UI.Commands;
using PriteTra.Description;
using PriteTra.Service;

namespace ISZL.Entities
{
	[Serializable]
    public class PROCESS_OBJECT : ISZLDataObject
    {
		public PROCESS_OBJECT() : base(_Entity){}
		protected PROCESS_OBJECT(string DataName) : base(DataName) {}
		protected PROCESS_OBJECT(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) {}
		protected PROCESS_OBJECT(SerializationInfo info, StreamingContext context) : base(info, context) {}
		/// <summary>
		/// Each override constructs a plain PROCESS_OBJECT; PROCESS_IMPORT_OBJECT overrides both
		/// again, so for an import object they yield the subclass.
		/// </summary>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue) 
		{
			return new PROCESS_OBJECT(od, apartment, pkValue);
		}
		protected override BaseObject KernelGetObject()
		{
			return new PROCESS_OBJECT(this.DataName);
		}
		
		#region Атрибуты ---------------------------------------------------------
		public const string aProcessObjectID = "ProcessObjectID";
		public const string aRealProcessID = "RealProcessID";
		public const string aProcessItemID = "ProcessItemID";
		public const string aParametersData = "ParametersData";
		#endregion

		#region Поля -------------------------------------------------------------
		#endregion

		#region Коллекции --------------------------------------------------------
		#endregion

		#region Области ----------------------------------------------------------
		#endregion

		#region Группы ----------------------------------------------------------
		#endregion

		#region Параметризованный запрос -----------------------------------------
		/// <summary>
		/// Each getter casts to the expected field kind; if a different kind is stored under that
		/// name, the cast throws InvalidCastException.
		/// </summary>
		public GuidField ProcessObjectID { get { return (GuidField)this.Fields[aProcessObjectID]; } }
		public GuidField RealProcessID { get { return (GuidField)this.Fields[aRealProcessID]; } }
		public GuidField ProcessItemID { get { return (GuidField)this.Fields[aProcessItemID]; } }
		public StringField ParametersData { get { return (StringField)this.Fields[aParametersData]; } }
		#endregion
		
		#region Внешние ключи ---------------------------------------------------
		#endregion

		#region Описание объекта -------------------------------------------------
		public const string ObjectDescription = "Объект процесса";
		public const string _Entity = "ISZL.PROCESS_OBJECT";
		/// <summary>
		/// A null apartment routes to the static BaseObject factory, otherwise the apartment's
		/// factory is used; the cast to PROCESS_OBJECT also accepts instances of subclasses.
		/// </summary>
		public static PROCESS_OBJECT GetInstance(bool isNew = true, Apartment apartment = null)
{
			if( apartment == null )
				return (PROCESS_OBJECT) BaseObject.GetInstance(_Entity, isNew);
			return (PROCESS_OBJECT) apartment.GetInstance(_Entity, isNew);
		}
		public static PROCESS_OBJECT GetInstance(object primaryKey, Apartment apartment = null)
{
			if( apartment == null )
				return (PROCESS_OBJECT) BaseObject.GetInstance(_Entity, primaryKey);
			return (PROCESS_OBJECT) apartment.GetInstance(_Entity, primaryKey);
		}
		#endregion

		#region Шаги для обращения к полям объекта -------------------------------
		/// <summary>
		/// Steps are built from the same constants as the properties, so a field's name is defined
		/// once, in its constant.
		/// </summary>
		public static readonly StepString siaProcessObjectID = new StepString(aProcessObjectID);
		public static readonly StepString siaRealProcessID = new StepString(aRealProcessID);
		public static readonly StepString siaProcessItemID = new StepString(aProcessItemID);
		public static readonly StepString siaParametersData = new StepString(aParametersData);
		#endregion
	}
}
