/*
 * Flattens one record into a single row of public fields, grouped by prefix: Item values, the
 * linked Insured person, a Policy and an Attachment. ItemId is required but InsuredId is nullable,
 * so a row may have no linked person.
 */
using System;

namespace ISZL.Server.API.Controllers
{
    public class InsuredItem
    {
        public Guid ItemId;
        public Guid? InsuredId;
        public DateTime? ItemDateIn;
        public DateTime? ItemDateOut;
        public DateTime? ItemDateBegin;
        public DateTime? ItemBirthday;
        public string ItemDocSnils;
        public string ItemDocSpeciality;
        public string ItemDnId;
        public string ItemDnPeriodicity;
        public string ItemPacId;
        public string ItemPhone;
        /// <summary>
        /// ItemEnp is an int?, while InsuredEnp below is a string, so comparing them needs a
        /// conversion.
        /// </summary>
        public int? ItemEnp;
        public string ItemDiagnosis;
        public string ItemFirstName;
        public string ItemLastName;
        public string ItemPatronymic;
        public string ItemPolicyType;
        public string ItemPolicySeries;
        public string ItemPolicyNumber;
        public int? ItemDnPlaceIx;
        public int? ItemSexIx;
        public int? ItemResultOutIx;
        public int? ItemStatusIx;
        public string InsuredSnils;
        public string InsuredEnp;
        public string InsuredPacId;
        public int? InsuredSexIx;
        public string InsuredFirstName;
        public string InsuredLastName;
        public string InsuredPatronymic;
        /// <summary>
        /// InsuredFIO is a separate string beside the three name parts, and nothing here keeps them
        /// in step.
        /// </summary>
        public string InsuredFIO;
        public DateTime? InsuredBirthday;
        public DateTime? InsuredDeathDate;
        public DateTime? InsuredCreateDateTime;
        public string InsuredAge;
        public DateTime? PolicyDateBegin;
        public DateTime? PolicyDateEnd;
        public DateTime? PolicyDateStop;
        public DateTime? PolicyEditDate;
        /// <summary>
        /// PolicyId and PolicySmoId are non-nullable, so a row without a policy holds Guid.Empty
        /// here, not null.
        /// </summary>
        public Guid PolicyId;
        public string PolicySeries;
        public string PolicyNumber;
        public int? PolicyOmsTypeIx;
        public Guid PolicySmoId;
        public string PolicySmoCode;
        public string PolicySmoName;
        /// <summary>
        /// AttachmentMoId likewise defaults to Guid.Empty, and the attachment dates and indexes
        /// below default to DateTime.MinValue and zero when unset.
        /// </summary>
        public Guid AttachmentMoId;
        public string AttachmentMoCode;
        public string AttachmentMoName;
        public int? AttachmentUch;
        public int? AttachmentPodr;
        public string AttachmentDocSnils;
        public DateTime AttachmentDate;
        public DateTime AttachmentCreationDateTime;
        public int AttachmentStatusIx;
        public int AttachmentCauseIx;
    }
}
