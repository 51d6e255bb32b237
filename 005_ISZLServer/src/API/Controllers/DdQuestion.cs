/*
 * Flat record with the same identity layout as DdInfo and DdInterview, plus Enp, Date and
 * CreationDate. Unlike those two, it has no result field.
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
    public class DdQuestion
    {
        /// <summary>
        /// DdQuestionId is the only non-nullable value type, and every Guid and date after it may
        /// be null.
        /// </summary>
        public Guid DdQuestionId;
        public Guid? InsuredId;
        public string Insured;
        public Guid? DdId;
        public string Dd;

        public string LastName;
        public string FirstName;
        public string Patronymic;
        public DateTime? Birthday;

        public string Fam;
        public string Im;
        public string Ot;
        public DateTime? Dr;
        public string Mo;
        public string Smo;
        public string Dispt;

        public string Enp;

        /// <summary>
        /// Date and CreationDate are both nullable, and this type does not order them.
        /// </summary>
        public DateTime? Date;
        public DateTime? CreationDate;
    }
}
