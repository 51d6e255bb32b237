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
    /// <summary>
    /// Invoice header entity. Every field is read through Fields by the string constants below, so
    /// each constant must match the stored field name exactly. The StepString statics repeat the
    /// same names and must be renamed together with them. Typed properties cast the field or its
    /// Value, so a change of field type shows up as an InvalidCastException when the property is
    /// read.
    /// </summary>
    [Serializable]
    public partial class SCHET :
        ISZLDataObject
    {
        #region A
        /// <summary>
        /// Код
        /// </summary>
        public const string aSchetID = "SchetID";
        /// <summary>
        /// Версия формата SLUCH.XML
        /// </summary>
        public const string aVERSION = "VERSION";
        /// <summary>
        /// Дата формирования файла
        /// </summary>
        public const string aDATA = "DATA";
        /// <summary>
        /// Год выгружаемого периода
        /// </summary>
        public const string aYEAR = "YEAR";
        /// <summary>
        /// Номер счета
        /// </summary>
        public const string aNSCHET = "NSCHET";
        /// <summary>
        /// Дата счета
        /// </summary>
        public const string aDSCHET = "DSCHET";
        /// <summary>
        /// Дата получения счета
        /// </summary>
        public const string aReceivedDate = "ReceivedDate";
        /// <summary>
        /// Имя файла
        /// </summary>
        public const string aFILENAME = "FILENAME";
        /// <summary>
        /// Код файла
        /// </summary>
        public const string aCODE = "CODE";
        /// <summary>
        /// ДИСП
        /// </summary>
        public const string aDISP = "DISP";
        #endregion

        #region CH
        /// <summary>
        /// MONTH
        /// </summary>
        public const string chMONTH = "MONTH";
        #endregion

        #region P
        /// <summary>
        /// Реестр выгружена из
        /// </summary>
        public const string pCODE_MO = "CODE_MO";
        /// <summary>
        /// Плательщик
        /// </summary>
        public const string pPLAT = "PLAT";
        /// <summary>
        /// Файл счета-реестра
        /// </summary>
        public const string pSchetFile = "SchetFile";
        /// <summary>
        /// V016Dispt
        /// </summary>
        public const string pV016Dispt = "V016Dispt";
        #endregion

        /// <summary>
        /// Хранимый объект (описание)
        /// </summary>
        public const string ObjectDescription = "Базовый счет-реест";
        /// <summary>
        /// Хранимый объект (класс)
        /// </summary>
        public const string _Entity = "ISZL.SCHET";

        /// <summary>
        /// Создает объект
        /// </summary>
        public SCHET() : base("ISZL.SCHET") { }

        /// <summary>
        /// Used by KernelGetObject and by derived entities to create an instance under a different
        /// data name. The public constructor hardcodes the same text as _Entity, and the two must
        /// stay equal.
        /// </summary>
        protected SCHET(string DataName) : base(DataName) { }

        /// <summary>
        /// Used for an instance bound to a description, an apartment and a primary key. It only
        /// forwards to the base.
        /// </summary>
        protected SCHET(PriteTra.Description.IObjectDescription od, PriteTra.Common.Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }

        /// <summary>
        /// Needed to rebuild the object from SerializationInfo. It only forwards to the base
        /// constructor, because this class declares no instance state of its own.
        /// </summary>
        protected SCHET(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }

        /// <summary>
        /// Returns SCHET rather than the base type, so objects created for this description keep
        /// the typed properties. A derived entity must override both KernelGetObject methods, or it
        /// gets back a plain SCHET.
        /// </summary>
        protected override PriteTra.Common.BaseObject KernelGetObject(PriteTra.Description.IObjectDescription od, PriteTra.Common.Apartment apartment, object pkValue)
        {
            return new SCHET(od, apartment, pkValue);
        }
        /// <summary>
        /// Creates a blank instance under the current DataName. An object built through the
        /// protected name constructor therefore reproduces that name, not "ISZL.SCHET".
        /// </summary>
        protected override PriteTra.Common.BaseObject KernelGetObject()
        {
            return new SCHET(this.DataName);
        }

        /// <summary>
        /// Код
        /// </summary>
        public GuidField SchetID { get { return (GuidField)this.Fields[aSchetID]; } }
        /// <summary>
        /// Версия формата SLUCH.XML
        /// </summary>
        public StringField VERSION { get { return (StringField)this.Fields[aVERSION]; } }
        /// <summary>
        /// Дата формирования файла
        /// </summary>
        public DateTimeField DATA { get { return (DateTimeField)this.Fields[aDATA]; } }
        /// <summary>
        /// Год выгружаемого периода
        /// </summary>
        public IntField YEAR { get { return (IntField)this.Fields[aYEAR]; } }
        /// <summary>
        /// Номер счета
        /// </summary>
        public StringField NSCHET { get { return (StringField)this.Fields[aNSCHET]; } }
        /// <summary>
        /// Дата счета
        /// </summary>
        public DateTimeField DSCHET { get { return (DateTimeField)this.Fields[aDSCHET]; } }
        /// <summary>
        /// Дата получения счета
        /// </summary>
        public DateTimeField ReceivedDate { get { return (DateTimeField)this.Fields[aReceivedDate]; } }
        /// <summary>
        /// Имя файла
        /// </summary>
        public StringField FILENAME { get { return (StringField)this.Fields[aFILENAME]; } }
        /// <summary>
        /// Код файла
        /// </summary>
        public StringField CODE { get { return (StringField)this.Fields[aCODE]; } }
        /// <summary>
        /// ДИСП
        /// </summary>
        public StringField DISP { get { return (StringField)this.Fields[aDISP]; } }

        /// <summary>
        /// MONTH
        /// </summary>
        public ChoiceField MONTH { get { return (ChoiceField)this.Fields[chMONTH]; } }

        /// <summary>
        /// Реестр выгружена из
        /// </summary>
        public F003_MO CODE_MO { get { return (F003_MO)this.Fields[pCODE_MO].Value; } set { this.Fields[pCODE_MO].Value = value; } }
        /// <summary>
        /// Плательщик
        /// </summary>
        public F002_SMO PLAT { get { return (F002_SMO)this.Fields[pPLAT].Value; } set { this.Fields[pPLAT].Value = value; } }
        /// <summary>
        /// Файл счета-реестра
        /// </summary>
        public SCHET_FILE SchetFile { get { return (SCHET_FILE)this.Fields[pSchetFile].Value; } set { this.Fields[pSchetFile].Value = value; } }

        #region SIA
        /// <summary>
        /// Код
        /// </summary>
        public static readonly StepString siaSchetID = new StepString("SchetID");
        /// <summary>
        /// Версия формата SLUCH.XML
        /// </summary>
        public static readonly StepString siaVERSION = new StepString("VERSION");
        /// <summary>
        /// Дата формирования файла
        /// </summary>
        public static readonly StepString siaDATA = new StepString("DATA");
        /// <summary>
        /// Год выгружаемого периода
        /// </summary>
        public static readonly StepString siaYEAR = new StepString("YEAR");
        /// <summary>
        /// Номер счета
        /// </summary>
        public static readonly StepString siaNSCHET = new StepString("NSCHET");
        /// <summary>
        /// Дата счета
        /// </summary>
        public static readonly StepString siaDSCHET = new StepString("DSCHET");
        /// <summary>
        /// Дата получения счета
        /// </summary>
        public static readonly StepString siaReceivedDate = new StepString("ReceivedDate");
        /// <summary>
        /// Имя файла
        /// </summary>
        public static readonly StepString siaFILENAME = new StepString("FILENAME");
        /// <summary>
        /// Код файла
        /// </summary>
        public static readonly StepString siaCODE = new StepString("CODE");
        /// <summary>
        /// ДИСП
        /// </summary>
        public static readonly StepString siaDISP = new StepString("DISP");

        /// <summary>
        /// MONTH
        /// </summary>
        public static readonly StepString sichMONTH = new StepString("MONTH");

        /// <summary>
        /// Реестр выгружена из
        /// </summary>
        public static readonly StepString sipCODE_MO = new StepString("CODE_MO");
        /// <summary>
        /// Плательщик
        /// </summary>
        public static readonly StepString sipPLAT = new StepString("PLAT");
        /// <summary>
        /// Файл счета-реестра
        /// </summary>
        public static readonly StepString sipSchetFile = new StepString("SchetFile");
        /// <summary>
        /// V016Dispt
        /// </summary>
        public static readonly StepString sipV016Dispt = new StepString("V016Dispt");
        #endregion

        /// <summary>
        /// Named values for the MONTH choice field. Each constant equals its own suffix, 1 through
        /// 12.
        /// </summary>
        public static class _MONTH
        {
            public const int _1 = 1;
            public const int _2 = 2;
            public const int _3 = 3;
            public const int _4 = 4;
            public const int _5 = 5;
            public const int _6 = 6;
            public const int _7 = 7;
            public const int _8 = 8;
            public const int _9 = 9;
            public const int _10 = 10;
            public const int _11 = 11;
            public const int _12 = 12;
        }

        /// <summary>
        /// With no apartment, the lookup goes through the static BaseObject path; otherwise it goes
        /// through the given apartment. The cast throws InvalidCastException if _Entity resolves to
        /// a type that is not SCHET. The overload is chosen by the static type of the argument:
        /// GetInstance(false) passes an isNew flag, while GetInstance((object)false) treats false
        /// as a primary key.
        /// </summary>
        public static SCHET GetInstance(bool isNew = true, PriteTra.Common.Apartment apartment = null)
        {
            if (apartment == null) return (SCHET)PriteTra.Common.BaseObject.GetInstance(_Entity, isNew);
            else return (SCHET)apartment.GetInstance(_Entity, isNew);
        }

        /// <summary>
        /// Primary-key lookup, with the same apartment rule and cast as above.
        /// </summary>
        public static SCHET GetInstance(object primaryKey, PriteTra.Common.Apartment apartment = null)
        {
            if (apartment == null) return (SCHET)PriteTra.Common.BaseObject.GetInstance(_Entity, primaryKey);
            else return (SCHET)apartment.GetInstance(_Entity, primaryKey);
        }

        /// <summary>
        /// Empty and without a base call, so no commands are added for this entity here. That
        /// includes any commands the base method would add.
        /// </summary>
        public override void DefineCommands(PriteTra.Common.CommandCollection collection, PriteTra.Common.BaseObject bo, string context, PriteTra.CommandsRequestType requestType)
        {
        }
    }
}
