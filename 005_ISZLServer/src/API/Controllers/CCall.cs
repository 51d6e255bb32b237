/*
 * Holds one record as a flat set of public fields with no behavior: identifiers, two parallel
 * field groups, contact strings, coded int values, dates, resolution, deletion and return data.
 * CCallId is the only non-nullable value type, so every other Guid, int, date, bool or float can
 * stay null when no value is supplied.
 */
using System;
using VC.Server.API.Entities.Exceptions;
using VC.Server.API.Entities.Common;
using VC.Server.API.Entities.Models;
using VC.Server.API.CoreServices.Repository;
using VC.Server.API.CoreServices.Services.Facilities;
using ISZL.Server.API.CoreServices.Services.Additional;
using VC.Server.API.Helpers.CoreServices;
using VC.Server.API.Entities.Common.Additionals;
using System.Web.Http;
using Microsoft.AspNetCore.Mvc;
using VC.Server.API.Controllers;
using System.ComponentModel.DataAnnotations;

namespace ISZL.Server.API.Controllers
{
    public class CCall
    {
        public Guid CCallId;
        public Guid? InsuredId;
        public string Insured;
        public Guid? InsuredPolicyRecordId;

        /// <summary>
        /// The Z-prefixed fields repeat the names and types of the unprefixed fields above, so both
        /// groups can be filled side by side. The mirror has no counterpart for Mo or Rd.
        /// </summary>
        public Guid? ZInsuredId;
        public string ZInsured;
        public Guid? ZInsuredPolicyRecordId;

        public string Fam;
        public string Im;
        public string Ot;
        public DateTime? Dr;
        public string Enp;
        public string Mo;
        public string Smo;
        public string DocType;
        public string DocSer;
        public string DocNum;
        public int? Rd;

        public string ZFam;
        public string ZIm;
        public string ZOt;
        public DateTime? ZDr;
        public string ZEnp;
        public string ZSmo;
        public string ZDocType;
        public string ZDocSer;
        public string ZDocNum;

        /// <summary>
        /// Matches is nullable, so it has three states: true, false, and null when no value has
        /// been set.
        /// </summary>
        public bool? Matches;

        public string Adr;
        public string Phone;
        public string EMail;

        public string Number;
        public string NumberWriting;
        public int? Type;
        public int? IrpType;
        public int? How;
        public int? ZhD;
        public int? IsCovid;
        public string Way;
        public string Theme;
        public string LastStatus;
        public string Text;
        public string Result;

        public string WayOrganization;
        public string Organization;
        public string ComplaintOrg;

        public int? OtvT;
        public string OtvKon;

        /// <summary>
        /// The five date fields are nullable and independent, and this type sets no order among
        /// them.
        /// </summary>
        public DateTime? DateTimeCreate;
        public DateTime? DateTimeWriting;
        public DateTime? DataPlan;
        public DateTime? DataPlan2;
        public DateTime? DateClose;

        public int? Solution;
        public int? ResultChoise;

        public string Comments;

        /// <summary>
        /// Deleted is a nullable flag, so null is distinct from false. DeleteReason is a separate
        /// string, and nothing here ties the two together.
        /// </summary>
        public bool? Deleted;
        public string DeleteReason;

        public int? Initiator;
        public DateTime? DateReturn;
        public int? ReturningOrg;
        public string ReturningMoSmo;
        public float? SumReturn;

        public int? Redirected;
        public Guid? AcceptedAppeal;
        public string AcceptedUser;
        public string ResponsibleUser;
        public int? PrOut;
        public DateTime? DateTimeCross;
        public bool? AddressedToBoss;
    }
}
