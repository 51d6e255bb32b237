using System;
using PriteTra.Common;
using ISZL.Entities;

namespace ISZL.Server.Handlers.DispDirectGeneration
{
    /// <summary>
    /// An insured person not yet linked to the selection, for whom the generation makes a new
    /// direction. The row holds, in the order of the handler's insured attributes: id, birthday,
    /// last name, first name, ENP, patronymic, sex, actual MO attachment, its MO, actual policy
    /// record, its SMO, policy number, policy series, policy document type.
    /// </summary>
    public class InsuredData : DictPlanValidatorBase<InsuredData>
    {
        private readonly object[] row;

        public InsuredData(object[] row)
        {
            this.row = row;
            InsuredId = (Guid)row[0];
            Birthday = AsDate(row[1]);
            SexKey = KeyOf(row[6]);
        }

        public Guid InsuredId { get; }
        public string LastName => row[2] as string;
        public string FirstName => row[3] as string;
        public string ENP => row[4] as string;
        public string Patronymic => row[5] as string;
        public string PolicyNumber => row[11] as string;
        public string PolicySeries => row[12] as string;

        /// <summary>
        /// A new direction of the person for the year and the V016 type, filled from the row:
        /// person data, the MO of the actual attachment and the SMO of the actual policy record.
        /// </summary>
        public DISP_DIRECT GetDispDirect(int year, V016_DISPT v016Dispt)
        {
            Apartment apartment = v016Dispt != null ? v016Dispt.Apartment : new Apartment();
            DISP_DIRECT dd = (DISP_DIRECT)apartment.GetInstance("ISZL.DISP_DIRECT", true);
            dd.Insured = (INSURED)apartment.GetInstance("ISZL.INSURED", InsuredId);
            dd.YEAR.Value = year;
            dd.V016Dispt = v016Dispt;
            dd.FAM.Value = LastName;
            dd.IM.Value = FirstName;
            dd.OT.Value = Patronymic;
            if (Birthday.HasValue)
                dd.DR.Value = Birthday.Value;
            dd.ENP.Value = ENP;
            dd.NPOLIS.Value = PolicyNumber;
            dd.SPOLIS.Value = PolicySeries;
            dd.CreationDate.Value = DateTime.Now;
            if (SexKey != null)
                dd.Sex = (V005_SEX)apartment.GetInstance("ISZL.V005_SEX", SexKey);
            object mo = KeyOf(row[8]);
            if (mo != null)
                dd.Mo = (MO)apartment.GetInstance("ISZL.MO", mo);
            object policyRecord = KeyOf(row[9]);
            if (policyRecord != null)
                dd.InsuredPolicyRecord = (INSURED_POLICY_RECORD)apartment.GetInstance("ISZL.INSURED_POLICY_RECORD", policyRecord);
            object smo = KeyOf(row[10]);
            if (smo != null)
                dd.Smo = (SMO)apartment.GetInstance("ISZL.SMO", smo);
            return dd;
        }

        /// <summary>The link of a new direction to the selection.</summary>
        public DISP_DIRECT_LINK GetDispDirectLink(SELECTION selection, DISP_DIRECT dd)
        {
            DISP_DIRECT_LINK link = (DISP_DIRECT_LINK)selection.Apartment.GetInstance("ISZL.DISP_DIRECT_LINK", true);
            link.DispDirect = dd;
            link.Selection = selection;
            return link;
        }
    }
}
