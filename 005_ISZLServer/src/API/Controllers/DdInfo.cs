/*
 * Flat record with public fields: pairs of a nullable Guid and a string (InsuredId with Insured,
 * DdId with Dd), two groups of three strings plus a date, and info, file and creation fields.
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
    public class DdInfo
    {
        /// <summary>
        /// DdInfoId is the only non-nullable value type, and every other field may be null.
        /// </summary>
        public Guid DdInfoId;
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

        public int? DispDirectInfoType;
        /// <summary>
        /// DispDirectInfoFile is a nullable Guid, while FileName is a plain string. A record can
        /// therefore carry a file reference, a file name, both or neither.
        /// </summary>
        public Guid? DispDirectInfoFile;

        public DateTime? Date;

        public string Addr;
        public string Result;
        public string Enp;

        public int? TipInfo;
        public DateTime? CreationDate;

        public string FileName;
    }
}
