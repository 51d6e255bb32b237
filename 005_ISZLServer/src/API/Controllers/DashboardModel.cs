/*
 * Carries a year and a period that DataAnnotations checks. Both are nullable, and RangeAttribute
 * treats null as valid, so only values that are supplied are range-checked.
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
    public class DashboardModel
    {
        /// <summary>
        /// The bounds are inclusive: 1900 and 2100 pass, and 1899 fails with this message.
        /// </summary>
        [Range(1900, 2100, ErrorMessage = "Год вне диапазона")]
        public Nullable<int> Year;

        /// <summary>
        /// The range is inclusive: -4, 0 and 12 pass, while -5 and 13 fail.
        /// </summary>
        [Range(-4, 12, ErrorMessage = "Не верный формат")]
        public Nullable<int> Period;
    }
}
