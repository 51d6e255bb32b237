/*
 * Flat record with a non-nullable DnFactId, two nullable dates, three strings and a date, and five
 * DisplayName strings.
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
    public class DnFact
    {
        public Guid DnFactId;
        /// <summary>
        /// Date1 and Date2 are independent nullable dates, and this type does not order them.
        /// </summary>
        public DateTime? Date1;
        public DateTime? Date2;
        public string Fam;
        public string Im;
        public string Ot;
        public DateTime? DR;
        public string DisplayNameInsured;
        public string DisplayNameDS;
        public string DisplayNameMO;
        public string DisplayNameResult;
        public string DisplayNameSluch;
    }
}
