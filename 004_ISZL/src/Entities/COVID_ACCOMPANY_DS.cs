using PriteTra.Common;
using PriteTra.Common.Fields;
using PriteTra.Description;
using PriteTra.Expression;
using System;
using System.Runtime.Serialization;

namespace ISZL.Entities
{
	#region BLToolkit entity C#-- Entity Model generated at 04.02.2020 11:27:24
	
	/// <summary>
	/// Сопутствующие заболевания (COVID)
	/// Код: [COVID_ACCOMPANY_DS]
	/// </summary>
	[Serializable]
	public class COVID_ACCOMPANY_DS : ISZLDataObject
	{
		#region PredefinedMetadata
		#region Attributes
		/// <summary>
		/// Идентификатор (Атрибут)
		/// Код: [CovidAccompanyDsID]
		/// </summary>
		public const string aCovidAccompanyDsID = "CovidAccompanyDsID";
		
		/// <summary>
		/// Код диагноза (Атрибут)
		/// Код: [DS]
		/// </summary>
		public const string aDS = "DS";
		#endregion
		
		#region Choices
		/// <summary>
		/// Группа (Выбор)
		/// Код: [Category]
		/// </summary>
		public const string chCategory = "Category";
		#endregion
		#region Pointers
		/// <summary>
		/// Первичное наблюдение у пациентов за исходы COVID-19 (Указатель)
		/// Код: [DispDirectGisCovid]
		/// </summary>
		public const string pDispDirectGisCovid = "DispDirectGisCovid";
		#endregion
		#endregion

		/// <summary>Описание Entity</summary>
		public const string ObjectDescription = "Сопутствующие заболевания (COVID)";

		/// <summary>Имя Entity</summary>
		public const string _Entity = "ISZL.COVID_ACCOMPANY_DS";
		
		/// <summary>
		/// Registers the instance under _Entity, so the framework resolves this class's metadata by
		/// that string. Renaming the constant breaks the lookup of stored records.
		/// </summary>
		public COVID_ACCOMPANY_DS(): base(_Entity) 
		{}
		
		/// <summary>
		/// Lets the framework or a subclass build the object under a different data name than
		/// _Entity.
		/// </summary>
		protected COVID_ACCOMPANY_DS(string DataName) : base(DataName) { }
		
		protected COVID_ACCOMPANY_DS(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }
		
#region BLToolkit/Remotinge generated code
		/// <summary>
		/// Deserialization constructor required by the [Serializable] contract. Without it,
		/// instances cannot be restored from a SerializationInfo stream.
		/// </summary>
		protected COVID_ACCOMPANY_DS(SerializationInfo info, StreamingContext context) : base(info, context) { }
		/// <summary>
		/// Factory hook the framework calls to create a bound instance. It must return this exact
		/// type, or casts in GetInstance fail.
		/// </summary>
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
		{
			return new COVID_ACCOMPANY_DS(od, apartment, pkValue);
		}

		/// <summary>
		/// Unbound copy that keeps the current DataName rather than _Entity, so it matches what the
		/// instance was created with.
		/// </summary>
		protected override BaseObject KernelGetObject() 
		{
			return new COVID_ACCOMPANY_DS(DataName);
		}
#endregion
		public GuidField CovidAccompanyDsID
		{
			// The field key must equal the metadata attribute code. A missing key or a different
			// field type makes the cast fail at runtime.
			get { return (GuidField)Fields[aCovidAccompanyDsID]; }
		}
		
		/// <summary>
		/// Код диагноза (Атрибут)
		/// Код: [DS]
		/// </summary>
		public StringField DS
		{
			get { return (StringField)Fields[aDS]; }
		}
		
		/// <summary>
		/// Группа (Выбор)
		/// Код: [Category]
		/// </summary>
		public ChoiceField Category
		{
			get { return (ChoiceField)Fields[chCategory]; }
		}
		/// <summary>
		/// Первичное наблюдение у пациентов за исходы COVID-19 (Указатель)
		/// Код: [DispDirectGisCovid]
		/// </summary>
		public DISP_DIRECT_GIS_COVID DispDirectGisCovid
		{
			// Casts the pointer's Value. A null Value gives null, but a related object of another
			// type throws InvalidCastException.
			get { return (DISP_DIRECT_GIS_COVID)Fields[pDispDirectGisCovid].Value; }
			set { Fields[pDispDirectGisCovid].Value = value; }
		}
		
		#region BLToolkit/Remotinge generated code
		/// <summary>
		/// Returns an instance of BO
		/// </summary>
		public static COVID_ACCOMPANY_DS GetInstance(bool isNew = true, Apartment apartment = null)
		{
			// With no apartment, the static framework lookup is used. Otherwise the object is
			// obtained within the given apartment.
			if (apartment == null)
				return (COVID_ACCOMPANY_DS)GetInstance(_Entity, isNew);
			else
				return (COVID_ACCOMPANY_DS)apartment.GetInstance(_Entity, isNew);
		}

		/// <summary>
		/// Returns an instance of BO
		/// </summary>
		public static COVID_ACCOMPANY_DS GetInstance(object primaryKey, Apartment apartment = null)
		{
			if (apartment == null)
				return (COVID_ACCOMPANY_DS)GetInstance(_Entity, primaryKey);
			else
				return (COVID_ACCOMPANY_DS)apartment.GetInstance(_Entity, primaryKey);
		}
		#endregion
		
		#region distinct Cashed steps

		/// <summary>
		/// Cached path steps let query and Path code reuse one StepString per attribute instead of
		/// building one on each use.
		/// </summary>
		public static readonly StepString siaCovidAccompanyDsID = new StepString(aCovidAccompanyDsID);

		public static readonly StepString siaDS = new StepString(aDS);

		/// <summary>
		/// The _Category codes below are the stored values of this choice. Renumbering them changes
		/// the meaning of saved rows.
		/// </summary>
		public static readonly StepString sichCategory = new StepString(chCategory);

		public static readonly StepString sipDispDirectGisCovid = new StepString(pDispDirectGisCovid);
		#endregion

		#region IDs
		/// <summary>
		/// Группа
		/// </summary>
		public static class _Category
		{
			/// <summary>
			/// Группа риска
			/// </summary>
			public const int _0 = 0;

			/// <summary>
			/// I
			/// </summary>
			public const int _1 = 1;

			/// <summary>
			/// II
			/// </summary>
			public const int _2 = 2;

			/// <summary>
			/// III-а
			/// </summary>
			public const int _3 = 3;

			/// <summary>
			/// III-б
			/// </summary>
			public const int _4 = 4;

			/// <summary>
			/// IV
			/// </summary>
			public const int _5 = 5;

			/// <summary>
			/// Подозрение на COVID-19
			/// </summary>
			public const int _6 = 6;
		}
		#endregion
	}

	#endregion
}
