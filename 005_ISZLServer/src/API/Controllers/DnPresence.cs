/*
 * Flat record with a Guid id and a separate string PresenceId, two nullable dates, a non-nullable
 * Place, three strings and a date, and display strings.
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
    public class DnPresence
    {
        public Guid DnPresenceId;
        /// <summary>
        /// PresenceId is text kept apart from the Guid DnPresenceId, and the two are not linked in
        /// this type.
        /// </summary>
        public string PresenceId;
        public DateTime? CreationDate;
        public DateTime? DatePlan;
        public string SnilsVr;
        /// <summary>
        /// Place is a non-nullable int, so an unset value reads as 0.
        /// </summary>
        public int Place;
        public string Fam;
        public string Im;
        public string Ot;
        public DateTime? DR;
        public string DisplayNameDnItem;
        public string MoName;
        public string DisplayNameMO;
    }
}
