/*
 * Defines the attachment record as a data object of the framework, with related MO and INSURED
 * objects alongside its own attributes. It follows the same layout as the other entities:
 * attribute name constants, typed properties over Fields, static GetInstance overloads routed
 * through an Apartment or BaseObject, and StepString paths. Its only behaviour of its own is
 * Initialize, which stamps each new object with the current time and date.
 */
using System;
using System.Runtime.Serialization;
using VCLib.Common;
using VCLib.Common.Resources;
using VCLib.SDProcessing.Contexts;
using VCLib.CheckExtensions;
using e = PriteTra.Entities;
using s = PriteTra.Supports;
using com = PriteTra.Common;
using c = PriteTra.Common.Commands;
using d = PriteTra.Description;
using exc = PriteTra.Expression;
using f = PriteTra.Common.Fields;
using m = PriteTra.Metadata;
using PriteTra.Common;
using PriteTra.Expression;
using PriteTra.Metadata;
using VCLib.Common;
using ISZL.Entities;

namespace ISZL.Entities {

	[Serializable]
	public partial class MO_ATTACHMENT : ISZLDataObject {

		// Поля
		public const string aMoAttachmentID = "MoAttachmentID";
		public const string aPODR = "PODR";
		public const string aUCH = "UCH";
		public const string aAttachDate = "AttachDate";
		public const string aCreationDateTime = "CreationDateTime";
		public const string aSNILS_VR = "SNILS_VR";
		public const string aActualDate = "ActualDate";
		/// <summary>
		/// Cause and Status are choice attributes; their codes are in the _Cause and _Status
		/// classes below.
		/// </summary>
		public const string chCause = "Cause";
		public const string chStatus = "Status";
		// Подчиненные
		public const string pMo = "Mo";
		public const string pInsured = "Insured";
		public const string pBranch = "Branch";

		public const string ObjectDescription = "Прикрепление к МО";
		public const string _Entity = "ISZL.MO_ATTACHMENT";

		public MO_ATTACHMENT() : base(_Entity) { }
		protected MO_ATTACHMENT(string DataName) : base(DataName) { }
		protected MO_ATTACHMENT(d.IObjectDescription od, com.Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }
		protected MO_ATTACHMENT(SerializationInfo info, StreamingContext context) : base(info, context) { }
		protected override BaseObject KernelGetObject(d.IObjectDescription od, com.Apartment apartment, object pkValue) { return new MO_ATTACHMENT(od, apartment, pkValue); }
		/// <summary>
		/// Factory hooks the base class uses to create further MO_ATTACHMENT instances, with or
		/// without an apartment and key.
		/// </summary>
		protected override BaseObject KernelGetObject() { return new MO_ATTACHMENT(DataName); }

		#region Поля
		public f::GuidField MoAttachmentID { get { return (f::GuidField)Fields[aMoAttachmentID]; } }
		public f::StringField PODR { get { return (f::StringField)Fields[aPODR]; } }
		/// <summary>
		/// UCH is an integer field, unlike the string-valued PODR.
		/// </summary>
		public f::IntField UCH { get { return (f::IntField)Fields[aUCH]; } }
		public f::DateTimeField AttachDate { get { return (f::DateTimeField)Fields[aAttachDate]; } }
		public f::DateTimeField CreationDateTime { get { return (f::DateTimeField)Fields[aCreationDateTime]; } }
		public f::StringField SNILS_VR { get { return (f::StringField)Fields[aSNILS_VR]; } }
		public f::DateTimeField ActualDate { get { return (f::DateTimeField)Fields[aActualDate]; } }
		public f::ChoiceField Cause { get { return (f::ChoiceField)Fields[chCause]; } }
		public f::ChoiceField Status { get { return (f::ChoiceField)Fields[chStatus]; } }
		/// <summary>
		/// Mo and Insured read and write the related object through the Value of the field named by
		/// pMo and pInsured.
		/// </summary>
		public MO Mo { get { return (MO)Fields[pMo].Value; } set { Fields[pMo].Value = value; } }
		public INSURED Insured { get { return (INSURED)Fields[pInsured].Value; } set { Fields[pInsured].Value = value; } }
		#endregion


		/// <summary>Получить экземпляр объекта MO_ATTACHMENT</summary>
		public static MO_ATTACHMENT GetInstance(bool isNew = true, com.Apartment apartment = null) {
			// With apartment null, the instance comes from BaseObject.GetInstance; otherwise it
			// comes from the apartment. isNew defaults to true, which asks for a new object.
			if (apartment == null) return (MO_ATTACHMENT)com.BaseObject.GetInstance(_Entity, isNew);
			return (MO_ATTACHMENT)apartment.GetInstance(_Entity, isNew);
		}
		/// <summary> Поиск объекта MO_ATTACHMENT по первичному ключу</summary>
		public static MO_ATTACHMENT GetInstance(object primaryKey, com.Apartment apartment = null) {
			// Looks up an existing attachment by primaryKey, routed the same way.
			if (apartment == null) return (MO_ATTACHMENT)com.BaseObject.GetInstance(_Entity, primaryKey);
			return (MO_ATTACHMENT)apartment.GetInstance(_Entity, primaryKey);
		}

		protected override void Initialize() {
			base.Initialize();
			// Called after base.Initialize, so these values replace any set by the base.
			// CreationDateTime keeps the full time from LocalConfiguration, while ActualDate keeps
			// only the date: for 09:15 on a given day, ActualDate holds that day at 00:00.
			CreationDateTime.Value = LocalConfiguration.GetDateTime();
			ActualDate.Value = LocalConfiguration.GetDateTime().Date;
		}

		#region Пути
		/// <summary>
		/// Paths naming the same attributes as the string constants, for calls where the framework
		/// takes a StepString.
		/// </summary>
		public static readonly StepString siaMoAttachmentID = new StepString("MoAttachmentID");
		public static readonly StepString siaPODR = new StepString("PODR");
		public static readonly StepString siaUCH = new StepString("UCH");
		public static readonly StepString siaAttachDate = new StepString("AttachDate");
		public static readonly StepString siaCreationDateTime = new StepString("CreationDateTime");
		public static readonly StepString siaSNILS_VR = new StepString("SNILS_VR");
		public static readonly StepString siaActualDate = new StepString("ActualDate");
		public static readonly StepString sichCause = new StepString("Cause");
		public static readonly StepString sichStatus = new StepString("Status");
		public static readonly StepString sipMo = new StepString("Mo");
		public static readonly StepString sipInsured = new StepString("Insured");
		public static readonly StepString sipBranch = new StepString("Branch");
		#endregion

		#region Константы и константные наборы
		/// <summary>
		/// Codes stored in the Cause choice field, 0 to 6.
		/// </summary>
		public static class _Cause {
			public const int _0 = 0;
			public const int _1 = 1;
			public const int _2 = 2;
			public const int _3 = 3;
			public const int _4 = 4;
			public const int _5 = 5;
			public const int _6 = 6;
		}
		/// <summary>
		/// Status codes start at 1; there is no constant for 0.
		/// </summary>
		public static class _Status {
			public const int _1 = 1;
			public const int _2 = 2;
		}
		#endregion

	} // MO_ATTACHMENT
}
