/*
 * Flat record with public fields that share the identity layout of DdInfo: nullable Guid and
 * string pairs for InsuredId and DdId, and two groups of three strings plus a date. These are
 * followed by question result fields and three dates.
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
    public class DdInterview
    {
        public Guid DdInterviewId;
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

        public int? DispInterviewDictonary;
        public Guid? DispDirectInterviewFile;
        public string Enp;
        /// <summary>
        /// QuestionResult is a nullable int and Result is a separate string, and nothing here ties
        /// one to the other.
        /// </summary>
        public int? QuestionResult;
        public string Result;
   
        /// <summary>
        /// QuestionDate, Date and CreationDate are three independent nullable dates with no order
        /// set between them.
        /// </summary>
        public DateTime? QuestionDate;
        public DateTime? Date;

        public DateTime? CreationDate;
    }
}
