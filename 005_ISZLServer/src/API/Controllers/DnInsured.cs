/*
 * Flat record made of three strings plus DisplayNameInsured, three nullable dates, Snils and Enp
 * as text, a diagnosis string, and sex stored both as an int and as a string.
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
    public class DnInsured
    {
        public Guid DnInsuredId;
        public string Fam;
        public string Im;
        public string Ot;
        public string DisplayNameInsured;
        public DateTime? DR;
        /// <summary>
        /// DR, DateDeath and CreateDateTime may each be null independently of the others.
        /// </summary>
        public DateTime? DateDeath;
        public DateTime? CreateDateTime;
        public string Snils;
        public string Enp;
        public string Diagnosis;
        /// <summary>
        /// SexId cannot be null, so when unset it reads as 0 while DisplayNameSex stays null.
        /// </summary>
        public int SexId;
        public string DisplayNameSex;
        public string DisplayNameSMO;
        public string DisplayNameMO;
    }
}
