/*
 * Carries one insured person's data as public fields, with no logic of its own. It holds names,
 * dates, identifiers and attachment details, plus one ActualPolicy and one ActualDocument kept
 * alongside their lists, and a list of Contact entries.
 */
using System;
using System.Collections.Generic;

namespace ISZL.Server.API.Controllers
{
    public class Insured
    {
        public Guid InsuredId;
        public string Fam;
        public string Im;
        public string Ot;
        public string DisplayNameInsured;
        public DateTime? DR;
        public DateTime? DateDeath;
        public DateTime? CreateDateTime;
        public string Snils;
        public string Enp;
        public string Diagnosis;
        public int SexId;
        public string DisplayNameSex;
        public string ActualMO;
        public string PODR;
        public int? Uch;
        public DateTime? AttachDate;
        public string Cause;
        /// <summary>
        /// Nothing here ties ActualPolicy to any entry in Policyes, so the two can differ.
        /// </summary>
        public Policy ActualPolicy;
        public List<Policy> Policyes;
        public Document ActualDocument;
        public List<Document> Documents;
        public List<Contact> Contacts;
    }
}
