/*
 * Flat record holding result and address text, two nullable dates, a non-nullable InfoType, three
 * strings and a date, and DisplayName strings along with McbCode.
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
    public class DnInfo
    {
        public Guid DnInfoId;
        public string Result;
        public string Addr;
        public DateTime? CreationDate;
        public DateTime? InfoDate;
        /// <summary>
        /// InfoType is a non-nullable int, so an unset value reads as 0 and cannot be told apart
        /// from an explicit 0.
        /// </summary>
        public int InfoType;

        public string Fam;
        public string Im;
        public string Ot;
        public DateTime? DR;

        public string DisplayNameInsured;
        public string DisplayNameMO;
        public string DisplayNameSMO;

        public string McbCode;
        public string DisplayNameFile;
        public string DisplayNameForm;
    }
}
