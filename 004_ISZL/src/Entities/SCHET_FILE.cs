/*
 * Stores an invoice-register file record: it extends the library FILE entity with an overwrite
 * flag and a link to its SCHET, both reached through the Fields collection by the names in the A
 * and L regions. The static GetInstance overloads resolve objects by the entity name in _Entity,
 * and Initialize stamps a creation time and clears the overwrite flag.
 */
using System;
using PriteTra.Common;
using PriteTra.Description;
using PriteTra.Common.Fields;
using VCACommands = VCLib.Common.VCACommands;
using PriteTra.Common.Collections;
using PriteTra;
using PriteTra.Expression;
using PriteTra.Common.CommandParameters;
using VCLib.Common;
using VCLib.Forms;
using System.Windows;
using VCLib.Entities;
using VCLib.ExchangeOperations;
using VCLib.SDProcessing;
using VCLib.Attributes;


namespace ISZL.Entities
{
    [Serializable]
	public class SCHET_FILE :
        VCLib.Entities.FILE
    {
        #region A
        /// <summary>
        /// Признак перезаписи
        /// </summary>
        public const string aOverwritten = "Overwritten";
        #endregion

		#region L
        /// <summary>
        /// ССЫЛКА НА СЧЕТ
        /// </summary>
        public const string lSchet = "Schet";
		#endregion

        /// <summary>
        /// Хранимый объект (описание)
        /// </summary>
        public const string ObjectDescription = "Файл счета-реестра";
        /// <summary>
        /// Хранимый объект (класс)
        /// </summary>
        public const string _Entity = "ISZL.SCHET_FILE";

        /// <summary>
        /// Создает объект
        /// </summary>
        public SCHET_FILE() : base("ISZL.SCHET_FILE") { }

        protected SCHET_FILE(string DataName) : base(DataName) { }

        protected SCHET_FILE(PriteTra.Description.IObjectDescription od, PriteTra.Common.Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }

        protected SCHET_FILE(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }

        /// <summary>
        /// Returns a SCHET_FILE bound to the given description, apartment and key, so objects made
        /// through this override keep the derived type that the GetInstance casts expect.
        /// </summary>
        protected override PriteTra.Common.BaseObject KernelGetObject(PriteTra.Description.IObjectDescription od, PriteTra.Common.Apartment apartment, object pkValue)
        {
            return new SCHET_FILE(od, apartment, pkValue);
        }
        /// <summary>
        /// Only DataName is passed to the fresh instance; this override copies no field values.
        /// </summary>
        protected override PriteTra.Common.BaseObject KernelGetObject()
        {
            return new SCHET_FILE(this.DataName);
        }
        /// <summary>
        /// Признак перезаписи
        /// </summary>
        public BoolField Overwritten { get { return (BoolField)this.Fields[aOverwritten]; } }

        /// <summary>
		/// СЧЕТ
		/// </summary>
		public SCHET Schet { get { return (SCHET)this.Fields[lSchet].Value; } set { this.Fields[lSchet].Value = value; } }

        #region SIA
        /// <summary>
        /// Признак перезаписи
        /// </summary>
        public static readonly StepString siaOverwritten = new StepString("Overwritten");
        #endregion

		#region SIL
        /// <summary>
        /// Счет
        /// </summary>
        public static readonly StepString silSchet = new StepString("Schet");
		#endregion

        /// <summary>
        /// With no apartment, the object is resolved through the static BaseObject.GetInstance by
        /// _Entity; otherwise the given apartment resolves it. An argument typed bool binds to this
        /// overload rather than the primary-key one. The cast throws InvalidCastException if the
        /// result is not a SCHET_FILE.
        /// </summary>
        public static SCHET_FILE GetInstance(bool isNew = true, PriteTra.Common.Apartment apartment = null)
        {
            if (apartment == null) return (SCHET_FILE)PriteTra.Common.BaseObject.GetInstance(_Entity, isNew);
            else return (SCHET_FILE)apartment.GetInstance(_Entity, isNew);
        }

        /// <summary>
        /// Loads by primary key, with the same apartment rule and cast as the overload above.
        /// </summary>
        public static SCHET_FILE GetInstance(object primaryKey, PriteTra.Common.Apartment apartment = null)
        {
            if (apartment == null) return (SCHET_FILE)PriteTra.Common.BaseObject.GetInstance(_Entity, primaryKey);
            else return (SCHET_FILE)apartment.GetInstance(_Entity, primaryKey);
        }
        protected override void Initialize()
        {
            // Base initialization runs first, so the values set below replace anything it assigns
            // to the same fields.
            base.Initialize();
            // The creation time comes from LocalConfiguration.GetDateTime, not from reading the
            // system clock directly.
            this.CreateDateTime.Value = LocalConfiguration.GetDateTime();
            //Перезапись: Нет
            this.Overwritten.Value = false;//дефолтное значение
        }
    }
}
