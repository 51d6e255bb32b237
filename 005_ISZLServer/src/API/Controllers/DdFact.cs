/*
 * Flat record with public fields: a nullable InsuredId with its display string, dates, a block of
 * strings, a nullable DdId reference, file and account strings, and a Year and Month pair.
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
    public class DdFact
    {
        /// <summary>
        /// DdFactId is the only non-nullable value type here, and every other Guid, date and int
        /// may be null.
        /// </summary>
        public Guid DdFactId;
        public Guid? InsuredId;

        public string InsuredDisplayName;

        public DateTime? CreationDate;

        /// <summary>
        /// DateBegin and DateEnd are independent nullable dates, and this type does not require
        /// DateBegin to come before DateEnd.
        /// </summary>
        public DateTime? DateBegin;
        public DateTime? DateEnd;

        public string Fam;
        public string Im;
        public string Ot;
        public DateTime? Dr;

        public string LpuMain; // код ЛПУ (основной)
        public string CodeMo;
        public int? PrDn;
        public string Ishod;

        public string Dispt;
        public string Result;

        public Guid? DdId;
        public string SchetSluch; // Счет-реестр
        public string DispDirectFactFile;

        public string Ds1;
        public string Enp;
        public string Nschet;

        public int? Year;
        public int? Month;
        public string Comments;
    }
}
