/*
 * Represents a response template tied to an INTEGRATION_QUEUE through the IntegrationQueue link.
 * It holds a ResponseType choice whose values are the _ResponseType constants, a ReportName and a
 * Lexem string. Besides the usual field accessors and GetInstance factories, it overrides
 * InternalValidate to require that ResponseType is set and that ReportName is filled exactly when
 * the type is _ResponseType._2.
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
    public class QUEUE_RESPONSE : ISZLDataObject
    {
		public QUEUE_RESPONSE() : base(_Entity){}
		protected QUEUE_RESPONSE(string DataName) : base(DataName) {}
		protected QUEUE_RESPONSE(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) {}
		protected QUEUE_RESPONSE(SerializationInfo info, StreamingContext context) : base(info, context) {}
		protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue) 
		{
			return new QUEUE_RESPONSE(od, apartment, pkValue);
		}
		protected override BaseObject KernelGetObject()
		{
			return new QUEUE_RESPONSE(this.DataName);
		}
		
		#region Атрибуты ---------------------------------------------------------
		public const string aQueueResponseID = "QueueResponseID";
		public const string aReportName = "ReportName";
		public const string aLexem = "Lexem";
		#endregion

		#region Поля -------------------------------------------------------------
		public const string chResponseType = "ResponseType";
		public const string pIntegrationQueue = "IntegrationQueue";
		#endregion

		#region Коллекции --------------------------------------------------------
		#endregion

		#region Области ----------------------------------------------------------
		#endregion

		#region Группы ----------------------------------------------------------
		#endregion

		#region Параметризованный запрос -----------------------------------------
		public GuidField QueueResponseID { get { return (GuidField)this.Fields[aQueueResponseID]; } }
		public StringField ReportName { get { return (StringField)this.Fields[aReportName]; } }
		public StringField Lexem { get { return (StringField)this.Fields[aLexem]; } }
		public ChoiceField ResponseType { get { return (ChoiceField)this.Fields[chResponseType]; } }
		#endregion
		
		#region Внешние ключи ---------------------------------------------------
		public INTEGRATION_QUEUE IntegrationQueue
		{
			// The queue link is held as the INTEGRATION_QUEUE object in the field's Value; a null
			// link comes back as null.
			get { return (INTEGRATION_QUEUE)Fields[pIntegrationQueue].Value; }
			set { Fields[pIntegrationQueue].Value = value; }
		}

        #endregion

        #region Проверка объекта -------------------------------------------------
        protected override ValidateErrorsCollection InternalValidate(ValidationContext context)
        {
            // The base checks run first, and this method adds at most one error of its own,
            // because its three conditions form an else-if chain.
            ValidateErrorsCollection errcol = base.InternalValidate(context);
            // Without a type the report name cannot be judged, so a missing ResponseType stops at
            // this single error.
            if (this.ResponseType.IsNull)
            {
                errcol[this, sichResponseType] = "Тип ответного файла указывать обязательно";
            }
            else if(this.ResponseType.Value != _ResponseType._2 && (!this.ReportName.IsNull && this.ReportName.Value != String.Empty))
            {
                // Example: ResponseType _0 with ReportName "x" lands here, while a null or empty
                // name passes. A whitespace-only name counts as filled, since only null and
                // String.Empty count as missing.
                errcol[this, siaReportName] = "У акта и счета имя шаблона не указывается";
            }
            else if (this.ResponseType.Value == _ResponseType._2 && (this.ReportName.IsNull || this.ReportName.Value == String.Empty))
            {
                // Example: ResponseType _2 with a null or empty ReportName errors here, while
                // ReportName "x" passes.
                errcol[this, siaReportName] = "Для отчета имя шаблона обязательно";
            }
            // The returned collection holds the base errors plus any error added above.
            return errcol;
        }
        #endregion

        #region Описание объекта -------------------------------------------------
        public const string ObjectDescription = "Шаблон ответа в интеграционной очереди";
		public const string _Entity = "ISZL.QUEUE_RESPONSE";
		public static QUEUE_RESPONSE GetInstance(bool isNew = true, Apartment apartment = null)
{
			if( apartment == null )
				return (QUEUE_RESPONSE) BaseObject.GetInstance(_Entity, isNew);
			return (QUEUE_RESPONSE) apartment.GetInstance(_Entity, isNew);
		}
		public static QUEUE_RESPONSE GetInstance(object primaryKey, Apartment apartment = null)
{
			if( apartment == null )
				return (QUEUE_RESPONSE) BaseObject.GetInstance(_Entity, primaryKey);
			return (QUEUE_RESPONSE) apartment.GetInstance(_Entity, primaryKey);
		}
		#endregion

		#region Шаги для обращения к полям объекта -------------------------------
		public static readonly StepString siaQueueResponseID = new StepString(aQueueResponseID);
		public static readonly StepString siaReportName = new StepString(aReportName);
		public static readonly StepString siaLexem = new StepString(aLexem);
		/// <summary>
		/// sichResponseType and siaReportName also serve as the keys of InternalValidate's errors,
		/// which ties each message to its field.
		/// </summary>
		public static readonly StepString sichResponseType = new StepString(chResponseType);
		public static readonly StepString sipIntegrationQueue = new StepString(pIntegrationQueue);
		#endregion

        /// <summary>
        /// Перечисление ResponseType
        /// </summary>
		public static class _ResponseType
		{
			/// <summary>
			/// К оплате.
			/// </summary>
			public const int _0 = 0;
			/// <summary>
			/// Квитанция.
			/// </summary>
			public const int _1 = 1;
			/// <summary>
			/// Отчет.
			/// </summary>
			public const int _2 = 2;
		}
	}
}
