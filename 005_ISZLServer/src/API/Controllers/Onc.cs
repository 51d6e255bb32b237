/*
 * Carries one person's identity fields: identifier, names, birth and death dates, sex as both
 * SexId and a text Sex, Snils, Enp and creation time.
 */
using System;

namespace ISZL.Server.API.Controllers
{
    public class Onc
    {
        public Guid InsuredId;
        public string IdPac;
        public string LastName;
        public string FirstName;
        public string Partonymic;
        public DateTime? Birthday;
        public DateTime? DateDeath;
        public int SexId;
        public string Sex;
        public string Snils;
        public string Enp;
        public DateTime? CreateDateTime;
    }
}
