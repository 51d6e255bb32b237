/*
 * Carries one record linked by an optional InsuredId, with the person also given as an Insured
 * string. It has two dates, DateRec and DateFact, and text fields for the result, diagnosis and
 * referral details.
 */
using System;

namespace ISZL.Server.API.Controllers
{
    public class Rec
    {
        public Guid RecId;
        public Guid? InsuredId;
        public string Insured;
        public DateTime? DateRec;
        public DateTime? DateFact;
        public string Result;
        public string PatientNumber;
        public string Mkb;
        public string Diagnosis;
        public string MedicalRecommendation;
        public string Hospitalization;
        public string TypesOfConsultations;
        public string MedicalResearchCenters;
        public string ConsultationPurposes;
        public string ExpertiseAct;
        public string RefMo;
        public string MoTreatment;
        public string UslOk;
    }
}
