/*
 * Defines a stored record that holds date, text and choice columns and has references to a
 * DN_INFO_FORM, a DN_INFO_FILE, an F002_SMO and an INSURED object. It also owns a child list of
 * DN_INFO_DIAGNOSIS rows, which point back here through their DnInfo reference. As in the sibling
 * entities, every column is reached through Fields by a name constant and cast to the expected
 * field class. KernelGetObject makes the base create DN_INFO instances. DefineCommands attaches an
 * open-form command to this object.
 */
using System;
using System.Runtime.Serialization;
using PriteTra;
using PriteTra.Classes;
using PriteTra.Common;
using PriteTra.Common.Fields;
using PriteTra.Common.Collections;
using PriteTra.Description;
using PriteTra.Expression;
using PriteTra.Servers;
using PriteTra.Data;
using PriteTra.Reports;

using IsClient = PriteTra.RT;

namespace ISZL.Entities
{
#region DN_INFO
		[Serializable]
	public partial class DN_INFO : ISZLDataObject
	{
				public DN_INFO() : base(_Entity) 
		{
		}

		protected DN_INFO(string DataName) : base(DataName)
		{
		}

		protected DN_INFO(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue)
		{
		}

		protected DN_INFO(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
		{
			return new DN_INFO(od, apartment, pkValue);
		}
	 
		protected override BaseObject KernelGetObject()
		{
			return new DN_INFO(DataName);
		}

				
		/// <summary>
		/// The Guid identity column is read through the same name-keyed lookup as every other
		/// accessor, so aDnInfoID must match the stored field's name.
		/// </summary>
		public GuidField DnInfoID => (GuidField)Fields[aDnInfoID];
		public DateTimeField INFO_DATE => (DateTimeField)Fields[aINFO_DATE];
		public StringField Result => (StringField)Fields[aResult];
		public StringField Addr => (StringField)Fields[aAddr];
		public DateTimeField CreationDate => (DateTimeField)Fields[aCreationDate];
		public StringField FileName => (StringField)Fields[aFileName];
		/// <summary>
		/// INFO_TYPE is read as a ChoiceField under the chINFO_TYPE name, and the integer constants
		/// in _INFO_TYPE carry the same name. Casting a field of another class throws
		/// InvalidCastException.
		/// </summary>
		public ChoiceField INFO_TYPE => (ChoiceField)Fields[chINFO_TYPE];
		/// <summary>
		/// Each reference property stores the related object in Fields[...].Value. Setting one
		/// assigns the object, and reading one casts it back, which throws InvalidCastException if
		/// an object of another type was stored.
		/// </summary>
		public DN_INFO_FORM DnInfoForm
		{
			get { return (DN_INFO_FORM)Fields[pDnInfoForm].Value; }
			set { Fields[pDnInfoForm].Value = value; }
		}
		public DN_INFO_FILE DnInfoFile
		{
			get { return (DN_INFO_FILE)Fields[pDnInfoFile].Value; }
			set { Fields[pDnInfoFile].Value = value; }
		}
		public F002_SMO SMO
		{
			get { return (F002_SMO)Fields[pSMO].Value; }
			set { Fields[pSMO].Value = value; }
		}
		public INSURED Insured
		{
			get { return (INSURED)Fields[pInsured].Value; }
			set { Fields[pInsured].Value = value; }
		}
		/// <summary>
		/// The child rows are exposed as the field itself, cast to ChildList, rather than as a
		/// typed collection. Callers get the list object and not a copy of its items.
		/// </summary>
		public ChildList DnInfoDiagnosiss => (ChildList)Fields[cDnInfoDiagnosiss];
		
		/// <summary>
		/// Without an apartment, the inherited static lookup supplies the instance. With one, that
		/// apartment's GetInstance is used, keyed by _Entity in both cases. isNew defaults to true.
		/// </summary>
		public static new DN_INFO GetInstance(bool isNew = true, Apartment apartment = null)
		{
			if (apartment == null)
			{
				return ((DN_INFO)GetInstance(_Entity, isNew));
			}
			return((DN_INFO)(apartment.GetInstance(_Entity, isNew)));
		}

		public static new DN_INFO GetInstance(object primaryKey, Apartment apartment = null)
		{
			if (apartment == null)
			{
				return ((DN_INFO)GetInstance(_Entity, primaryKey));
			}
			return((DN_INFO)(apartment.GetInstance(_Entity, primaryKey)));
		}
		/// <summary>
		/// Registers one default command that opens the object's form, with its icon taken from the
		/// VCLib.Client assembly resources. bo, context and requestType are not read, so every call
		/// adds the same command to the collection.
		/// </summary>
		public override void DefineCommands(CommandCollection collection, BaseObject bo, string context, CommandsRequestType requestType)
		{
			collection.AddToAll(ProcessCommand.CreateForObjectDefault(OpenFormCommandName, "COMMAND_OPEN_FORM", ProcessCommandPurpose.ShowObjectForm), "VCLib.Client", "VCLib.Client.DbControls.Icons.Properties.ico");
		}
		public static new readonly StepString siaDnInfoID = new StepString(aDnInfoID); 
		public static new readonly StepString siaINFO_DATE = new StepString(aINFO_DATE); 
		public static new readonly StepString siaResult = new StepString(aResult); 
		public static new readonly StepString siaAddr = new StepString(aAddr); 
		public static new readonly StepString siaCreationDate = new StepString(aCreationDate); 
		public static new readonly StepString siaFileName = new StepString(aFileName); 
		public static new readonly StepString sichINFO_TYPE = new StepString(chINFO_TYPE); 
		public static new readonly StepString sipDnInfoForm = new StepString(pDnInfoForm); 
		public static new readonly StepString sipDnInfoFile = new StepString(pDnInfoFile); 
		public static new readonly StepString sipSMO = new StepString(pSMO); 
		public static new readonly StepString sipInsured = new StepString(pInsured); 
		public static new readonly StepString sicDnInfoDiagnosiss = new StepString(cDnInfoDiagnosiss); 
		public static new readonly StepString sipMkb = new StepString(pMkb); 
		/// <summary>
		/// Integer constants grouped under the INFO_TYPE name. Only their numeric values are
		/// defined here.
		/// </summary>
		public static class _INFO_TYPE {
			public const int _1 = 1;
			public const int _2 = 2;
		}

		public const string aDnInfoID = "DnInfoID";
		public const string aINFO_DATE = "INFO_DATE";
		public const string aResult = "Result";
		public const string aAddr = "Addr";
		public const string aCreationDate = "CreationDate";
		public const string aFileName = "FileName";
		public const string chINFO_TYPE = "INFO_TYPE";

		public const string pDnInfoForm = "DnInfoForm";
		public const string pDnInfoFile = "DnInfoFile";
		public const string pSMO = "SMO";
		public const string pInsured = "Insured";

		public const string cDnInfoDiagnosiss = "DnInfoDiagnosiss";

		public const string pMkb = "Mkb";

		public const string ObjectDescription = "Информирование ДН";
		public const string _Entity = "ISZL.DN_INFO";
	}
#endregion DN_INFO
}
