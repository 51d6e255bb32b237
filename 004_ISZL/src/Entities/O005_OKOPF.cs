/*
 * Describes one row of the organisational-legal-form classifier as a platform data object. String
 * constants name its columns, StepString wrappers carry the same names into query expressions, and
 * typed properties read each column out of the inherited Fields collection by that name. Instances
 * come from the static GetInstance overloads, which hand the entity name either to the platform or
 * to a given apartment. The KernelGetObject overrides let the platform build an object of this
 * exact class, and DefineCommands attaches a UI command that opens the object's form.
 */
using System;
using System.Runtime.Serialization;

using PriteTra;
using PriteTra.Common;
using PriteTra.Common.Fields;
using PriteTra.Description;

namespace ISZL.Entities
{
    using Expression = PriteTra.Expression; // the platform's, not ISZL.Expression
    /// <summary>
    /// ОКОПФ
    /// </summary>
    [Serializable]
    public class O005_OKOPF : ISZLDataObject
    {
        /// <summary>
        /// The a-constants are the keys into Fields. A typed property and its StepString wrapper
        /// both use the same constant, so the two cannot drift apart.
        /// </summary>
        public const string aOkopfID = "OkopfID"; // Пк
        public const string aKOD = "KOD"; // Код
        public const string aNAME1 = "NAME1"; // НаименованиеКраткое
        public const string aALG = "ALG";
        public const string aNOMAKT = "NOMAKT";
        public const string aSTATUS = "STATUS"; // 0 - нет, 1 - есть
        public const string aDATA_UPD = "DATA_UPD";

        public const string ObjectDescription = "Общероссийский классификатор организационно-правовых форм";
        /// <summary>
        /// _Entity is the entity name passed to the base constructor and to every GetInstance call.
        /// The public parameterless constructor always uses it, while the protected one accepts any
        /// name given to it.
        /// </summary>
        public const string _Entity = "ISZL.O005_OKOPF";

        public static readonly Expression.StepString siaOkopfID = new Expression.StepString(aOkopfID);
        public static readonly Expression.StepString siaKOD = new Expression.StepString(aKOD);
        public static readonly Expression.StepString siaNAME1 = new Expression.StepString(aNAME1);
        public static readonly Expression.StepString siaALG = new Expression.StepString(aALG);
        public static readonly Expression.StepString siaNOMAKT = new Expression.StepString(aNOMAKT);
        public static readonly Expression.StepString siaSTATUS = new Expression.StepString(aSTATUS);
        public static readonly Expression.StepString siaDATA_UPD = new Expression.StepString(aDATA_UPD);

        public O005_OKOPF() : base(_Entity) { }
        protected O005_OKOPF(string DataName) : base(DataName) { }
        protected O005_OKOPF(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }
        protected O005_OKOPF(SerializationInfo info, StreamingContext context) : base(info, context) { }

        /// <summary>
        /// These are factory hooks for the platform. One returns an O005_OKOPF bound to a
        /// description, apartment and key, the other one carrying only the current DataName, so
        /// objects made through them are of this class rather than the base class.
        /// </summary>
        protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
        {
            return new O005_OKOPF(od, apartment, pkValue);
        }

        protected override BaseObject KernelGetObject()
        {
            return new O005_OKOPF(DataName);
        }

        // Поля

        /// <summary>
        /// Пк
        /// </summary>
        public GuidField OkopfID { get { return (GuidField)Fields[aOkopfID]; } }

        /// <summary>
        /// Код
        /// </summary>
        public StringField KOD { get { return (StringField)Fields[aKOD]; } }

        /// <summary>
        /// НаименованиеКраткое
        /// </summary>
        public StringField NAME1 { get { return (StringField)Fields[aNAME1]; } }

        public StringField ALG { get { return (StringField)Fields[aALG]; } }

        public StringField NOMAKT { get { return (StringField)Fields[aNOMAKT]; } }

        /// <summary>
        /// 0 - нет, 1 - есть
        /// </summary>
        public DecimalField STATUS { get { return (DecimalField)Fields[aSTATUS]; } }

        public DateTimeField DATA_UPD { get { return (DateTimeField)Fields[aDATA_UPD]; } }

        /// <summary>
        /// With no apartment, the platform-wide BaseObject.GetInstance is used; otherwise the
        /// apartment creates the object. The cast throws InvalidCastException if what comes back is
        /// not an O005_OKOPF.
        /// </summary>
        public static O005_OKOPF GetInstance(bool isNew = true, Apartment apartment = null)
        {
            if (apartment == null)
            {
                return (O005_OKOPF)BaseObject.GetInstance(_Entity, isNew);
            }
            else
            {
                return (O005_OKOPF)apartment.GetInstance(_Entity, isNew);
            }
        }
        /// <summary>
        /// Uses the same apartment choice as the overload above, but loads by primary key instead
        /// of taking an isNew flag.
        /// </summary>
        public static O005_OKOPF GetInstance(object primaryKey, Apartment apartment = null)
        {
            if (apartment == null)
            {
                return (O005_OKOPF)BaseObject.GetInstance(_Entity, primaryKey);
            }
            else
            {
                return (O005_OKOPF)apartment.GetInstance(_Entity, primaryKey);
            }
        }

        /// <summary>
        /// Adds the open-form command to all collections through AddToAll, with the icon named by
        /// the two resource strings. The process is built from this instance with isCreate false
        /// and the caller's context, so bo and requestType do not change what is added.
        /// </summary>
        public override void DefineCommands(CommandCollection collection, BaseObject bo, string context, CommandsRequestType requestType)
        {
            collection.AddToAll(ProcessCommand.CreateForObjectDefault(PriteTra.Common.BaseObject.OpenFormCommandName, VCLib.Processes.UI.OpenFormProcess.Create(this, isCreate: false, context: context), ProcessCommandPurpose.UI), "VCLib.Client", "VCLib.Client.DbControls.Icons.Properties.ico");
        }
    }

}
