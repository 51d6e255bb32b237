/*
 * Defines the STRUCTURE_BED entity: a record with integer and string codes, a name, a begin/end
 * date pair and a choice field whose integer options are named in the nested _StructureBedType
 * class. Like the other entities, it is obtained through static GetInstance overloads that look up
 * "ISZL.STRUCTURE_BED" in BaseObject or an Apartment, and KernelGetObject supplies the concrete
 * instances. Unlike them, it overrides DefineCommands to register a view command that opens a form
 * for the object.
 */
using System;
using PriteTra;
using PriteTra.Common;
using PriteTra.Common.Fields;
using PriteTra.Common.Collections;
using PriteTra.Expression;
using PriteTra.Logic;
using PriteTra.Description;
using VCLib.Processes.UI;
using OpenFormProcess = VCLib.Processes.UI.OpenFormProcess; // not the client's PriteTra.Processes.UI.OpenFormProcess
using System.Runtime.Serialization;
using System.Security;
using System.Security.Permissions;

namespace ISZL.Entities
{
    [Serializable()]
    public class STRUCTURE_BED : ISZLDataObject
    {
		/// <summary>
		/// Keys into Fields shared by the typed accessors and the StepString fields at the end of
		/// the class.
		/// </summary>
		public const string aCode = @"Code";
		public const string aName = @"Name";
		public const string aCodeMz = @"CodeMz";
		public const string aDateBegin = @"DateBegin";
		public const string aDateEnd = @"DateEnd";
		public const string chStructureBedType = @"StructureBedType";
    	
	    public const string ObjectDescription = @"Профиль коек(V002)";
		public const string _Entity = @"ISZL.STRUCTURE_BED";

		#region Const relation and data objects

		#endregion
		
        #region Ctor & Serialization
        public STRUCTURE_BED() : 
                base("ISZL.STRUCTURE_BED")
        {
        }
        protected STRUCTURE_BED(string DataName) : 
                base(DataName)
        {
        }
        protected STRUCTURE_BED(IObjectDescription od, Apartment apartment, object pkValue) :
                base(od, apartment, pkValue)
        {
        }

        protected STRUCTURE_BED(SerializationInfo info, StreamingContext context) :
                base(info, context)
        {
        }
        #endregion
		
		#region Kernel Methods
        protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
        {
            return new STRUCTURE_BED(od, apartment, pkValue);
        }
        protected override BaseObject KernelGetObject()
        {
		    return new STRUCTURE_BED(DataName);
        }
        #endregion
		
		/// <summary>
		/// Each accessor casts the field found under its key, so these casts must match the field
		/// kinds. For example, reading Code as a StringField would throw InvalidCastException,
		/// since Code is an IntField while CodeMz is a StringField.
		/// </summary>
		public IntField Code { get { return (IntField)Fields[aCode]; } }
		public StringField Name { get { return (StringField)Fields[aName]; } }
		public StringField CodeMz { get { return (StringField)Fields[aCodeMz]; } }
		public DateTimeField DateBegin { get { return (DateTimeField)Fields[aDateBegin]; } }
		public DateTimeField DateEnd { get { return (DateTimeField)Fields[aDateEnd]; } }
		/// <summary>
		/// The nested _StructureBedType class below lists 0 to 3 as named constants for this choice
		/// field.
		/// </summary>
		public ChoiceField StructureBedType { get { return (ChoiceField)Fields[chStructureBedType]; } }
		/// <summary>
		/// With apartment null, the lookup goes to BaseObject; otherwise the apartment resolves the
		/// entity. GetInstance() with no arguments lands here with isNew = true.
		/// </summary>
		public static STRUCTURE_BED GetInstance(bool isNew = true, Apartment apartment = null)
        {
            if (apartment == null)
            {
                return (STRUCTURE_BED)BaseObject.GetInstance(_Entity, isNew);
            }
            else
            {
                return (STRUCTURE_BED)apartment.GetInstance(_Entity, isNew);
            }
        }
        public static STRUCTURE_BED GetInstance(object primaryKey, Apartment apartment = null)
        {
            if (apartment == null)
            {
				return (STRUCTURE_BED)BaseObject.GetInstance(_Entity, primaryKey);
			}
            else
            {
				return (STRUCTURE_BED)apartment.GetInstance(_Entity, primaryKey);
            }
        }
		#region Methods
        /// <summary>
        /// Registers one command through AddToAll. It is the default object command named by
        /// BaseObject.OpenFormCommandName, marked with the View purpose. Its process comes from
        /// OpenFormProcess.Create for this object, with false and the incoming context passed on
        /// unchanged. The two trailing strings name where its icon is found: "VCLib.Client" and a
        /// resource path under it.
        /// </summary>
        public override void DefineCommands(CommandCollection collection, BaseObject bo, string context, CommandsRequestType requestType)
        {
            collection.AddToAll(ProcessCommand.CreateForObjectDefault(BaseObject.OpenFormCommandName, 
                OpenFormProcess.Create(this, false, context), ProcessCommandPurpose.View), "VCLib.Client"
                , "VCLib.Client.DbControls.Icons.Properties.ico");
        }
        #endregion
		/// <summary>
		/// The names are just the digits, so _StructureBedType._2 equals 2.
		/// </summary>
		public static class _StructureBedType
		{
			public const int _0 = 0;
			public const int _1 = 1;
			public const int _2 = 2;
			public const int _3 = 3;
		}

		/// <summary>
		/// StepString wrappers over the name constants, created once at type initialisation.
		/// </summary>
		public static readonly StepString siaCode = new StepString(aCode);
		public static readonly StepString siaName = new StepString(aName);
		public static readonly StepString siaCodeMz = new StepString(aCodeMz);
		public static readonly StepString siaDateBegin = new StepString(aDateBegin);
		public static readonly StepString siaDateEnd = new StepString(aDateEnd);
		public static readonly StepString sichStructureBedType = new StepString(chStructureBedType);
	}
}
