/*
 * Carries one record optionally linked by InsuredId, with the person also given as an Insured
 * string, plus Year, Month, Nzap, a date range and text fields.
 */
using System;

namespace ISZL.Server.API.Controllers
{
    public class OncCtc
    {
        public Guid OncCtcId;
        public Guid? InsuredId;
        public string Insured;
        public string IdPac;
        public int? Year;
        public int? Month;
        public int? Nzap;
        public DateTime? DateBegin;
        public DateTime? DateEnd;
        public string Nschet;
        public string Mo;
        public string Smo;
        public string PomType;
        public string PomForm;
        public string Ishod;
    }
}
