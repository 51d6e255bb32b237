/*
 * Extends the base dispensary record with an upload number, pointers to an MO and an SMO, and a
 * child list of links. When a new object is initialized, both SNILS fields are set to a blank
 * string of spaces. The class requests extra attribute paths that depend on the context type and
 * checks both SNILS values during validation. It colors records by DispStatus and removes the
 * delete command from the ones it offers. GetRequiredAttributes and GetStyle are linked, because
 * the StyleContext branch asks for the status field that GetStyle then reads.
 */
using PriteTra.Common;
using PriteTra.Common.Collections;
using PriteTra.Common.Fields;
using ISZL.Entities;
using ISZL.Entities.Common_Classes;
using PriteTra.Description;
using PriteTra.Expression;
using System.Runtime.Serialization;
using System;
using PriteTra;

namespace ISZL.Entities
{
	#region BLToolkit entity C#-- Entity Model generated at 07.12.2020 15:54:09
	
	/// <summary>
	/// 
	/// Код: [DISP_DIRECT]
	/// </summary>
	[Serializable]
	public partial class DISP_DIRECT : DISP_DIRECT_BASE
	{
		#region PredefinedMetadata
		#region Attributes
		/// <summary>
		/// № выгрузки (Атрибут)
		/// Код: [PR]
		/// </summary>
		public const string aPR = "PR";
		#endregion
		#region Pointers
		/// <summary>
		/// МО (Указатель)
		/// Код: [Mo]
		/// </summary>
		public const string pMo = "Mo";
		
		/// <summary>
		/// Страховая (Указатель)
		/// Код: [Smo]
		/// </summary>
		public const string pSmo = "Smo";
		
		/// <summary>
		/// Фактический выбор КЛ (Указатель)
		/// Код: [ActualSelection]
		/// </summary>
		public const string pActualSelection = "ActualSelection";
		
		/// <summary>
		/// Причина исключения (Указатель)
		/// Код: [ExclusionReason]
		/// </summary>
		public const string pExclusionReason = "ExclusionReason";
		#endregion
		#region Collections
		/// <summary>
		/// Очереди, прикрепленные к мероприятию ПМ (Коллекция)
		/// Код: [DispDirectLinks]
		/// </summary>
		public const string cDispDirectLinks = "DispDirectLinks";
		#endregion
		#endregion

		/// <summary>Описание Entity</summary>
		public const string ObjectDescription = "Профмероприятие";

		/// <summary>Имя Entity</summary>
		public const string _Entity = "ISZL.DISP_DIRECT";
		
		/// <summary>
		/// The literal string matches _Entity, so both name the same entity description.
		/// </summary>
		public DISP_DIRECT(): base("ISZL.DISP_DIRECT") 
		{}
		
		protected DISP_DIRECT(string DataName) : base(DataName) { }
		
		protected DISP_DIRECT(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }
		
#region BLToolkit/Remotinge generated code
		protected DISP_DIRECT(SerializationInfo info, StreamingContext context) : base(info, context) { }
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
		{
			return new DISP_DIRECT(od, apartment, pkValue);
		}

		protected override BaseObject KernelGetObject() 
		{
			return new DISP_DIRECT(DataName);
		}
#endregion
		
		/// <summary>
		/// № выгрузки (Атрибут)
		/// Код: [PR]
		/// </summary>
		public IntField PR
		{
			get { return (IntField)Fields[aPR]; }
		}
		/// <summary>
		/// МО (Указатель)
		/// Код: [Mo]
		/// </summary>
		public MO Mo
		{
			// Pointer properties read and write the field's Value, which is the referenced object,
			// while attribute properties return the field itself.
			get { return (MO)Fields[pMo].Value; }
			set { Fields[pMo].Value = value; }
		}
		
		/// <summary>
		/// Страховая (Указатель)
		/// Код: [Smo]
		/// </summary>
		public SMO Smo
		{
			get { return (SMO)Fields[pSmo].Value; }
			set { Fields[pSmo].Value = value; }
		}
		/// <summary>
		/// Очереди, прикрепленные к мероприятию ПМ (Коллекция)
		/// Код: [DispDirectLinks]
		/// </summary>
		public ChildList DispDirectLinks
		{
			// Returns the collection field itself, so callers add or remove linked items through
			// the ChildList.
			get { return (ChildList)Fields[cDispDirectLinks]; }
		}
		
		#region BLToolkit/Remotinge generated code
		/// <summary>
		/// Returns an instance of BO
		/// </summary>
		public static DISP_DIRECT GetInstance(bool isNew = true, Apartment apartment = null)
		{
			if (apartment == null)
				return (DISP_DIRECT)GetInstance(_Entity, isNew);
			else
				return (DISP_DIRECT)apartment.GetInstance(_Entity, isNew);
		}

		/// <summary>
		/// Returns an instance of BO
		/// </summary>
		public static DISP_DIRECT GetInstance(object primaryKey, Apartment apartment = null)
		{
			if (apartment == null)
				return (DISP_DIRECT)GetInstance(_Entity, primaryKey);
			else
				return (DISP_DIRECT)apartment.GetInstance(_Entity, primaryKey);
		}
		#endregion
		
		#region distinct Cashed steps

		public static readonly StepString siaPR = new StepString(aPR);

		public static readonly StepString sipMo = new StepString(pMo);

		public static readonly StepString sipSmo = new StepString(pSmo);

		/// <summary>
		/// These two pointers have no typed properties here, so they are reached by name through
		/// these steps or Fields.
		/// </summary>
		public static readonly StepString sipActualSelection = new StepString(pActualSelection);

		public static readonly StepString sipExclusionReason = new StepString(pExclusionReason);

		public static readonly StepString sicDispDirectLinks = new StepString(cDispDirectLinks);
		#endregion

		protected override void Initialize()
		{
			// The base initialization runs first, so the blank SNILS values set afterwards replace
			// anything it assigns.
			base.Initialize();
			// Установка полей по умолчанию при создании нового объекта
			SNILS_D.Value = "              ";
			SNILS_P.Value = "              ";
		}

		public override PathsCollection GetRequiredAttributes(RequiredAttributeContext context)
		{
			// Starts from the base list and adds paths, so requirements the base class declares
			// are kept.
			PathsCollection result = base.GetRequiredAttributes(context);

			// Both V016Dispt paths are requested in every context, and the rest only for certain
			// context types.
			result.Add(new Path(sipV016Dispt, V016_DISPT.siaIDDT));
			result.Add(new Path(sipV016Dispt, V016_DISPT.siaDT_SHORT_NAME));
			// The link lists are loaded only when commands are being validated.
			if (context is CommandValidationContext) 
			{
				result.Add(silDispDirectLink);
				result.Add(silDispDirectFactLink);
			}
			if (context is StyleContext)
			{
				// GetStyle reads DispStatus, so it must be loaded whenever styles are computed.
				result.Add(sichDispStatus);
			}
			return result;
		}

		protected override ValidateErrorsCollection InternalValidate(ValidationContext context)
		{
			// Errors from the base checks come first, and the SNILS results are joined to them.
			ValidateErrorsCollection result = base.InternalValidate(context);

			// Each SNILS field is checked on its own, and its step is passed so errors point at
			// the right attribute.
			result.Join(SnilsValidation.Validate(this, siaSNILS_D, SNILS_D));
			result.Join(SnilsValidation.Validate(this, siaSNILS_P, SNILS_P));

			return result;
		}

		public override string GetStyle(string styleType, string context)
		{
			// Only the "COLOR_TYPE" style is handled, and every other style type gets null.
			if (styleType == "COLOR_TYPE")
			{
				// The value is unboxed as an int, so a null or non-int status throws. For example,
				// status 1 gives "BLUE", 2 gives "GREEN", and 0 or any other value gives null.
				int status = (int)GetAttribute(new Path(sichDispStatus));
				switch (status)
				{
					case 0:
						break;
					case 1:
						return "BLUE";
					case 2:
						return "GREEN";
					default:
						break;
				}
			}
		
			return null;
		}
		public override void DefineCommands(CommandCollection collection, BaseObject bo, string context, CommandsRequestType requestType)
		{
			// The delete command is removed after the base has added its commands, so it stays
			// removed whatever the base defines.
			base.DefineCommands(collection, bo, context, requestType);
			collection.RemoveByName(DeleteObjectCommandName);
		}
	}

	#endregion
}
