/*
 * Flat record with public fields: identifiers, a block of strings and a date, document fields, a
 * period split into Month, Quarter and Year, organization strings, and file references. Several
 * references pair a nullable Guid with a string, such as InsuredId with InsuredDisplayName and
 * V016DisptId with DisptDisplayName.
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
    public class Dd
    {
        /// <summary>
        /// DdId is the only non-nullable Guid. InsuredId, InsuredPolicyRecordId, V016DisptId and
        /// SelectionId may be null.
        /// </summary>
        public Guid DdId;
        public Guid? InsuredId;
        public string InsuredDisplayName;

        /// <summary>
        /// IdPac and Id are strings, not Guids, so they are kept as text with no format check in
        /// this type.
        /// </summary>
        public string IdPac;
        public string Id;

        public string ParentDdDisplayName; // родитель из файла
        public string ReferalDdDisplayName; // куда отправлять из файла (резерв)
        public string FactDdDisplayName; // куда реально отправлен
        public string Fam;
        public string Im;
        public string Ot;
        public DateTime? Dr;
        public string Mr;

        /// <summary>
        /// Sex and SexId are stored separately. SexId is a non-nullable int, so an unset value
        /// reads as 0 rather than null.
        /// </summary>
        public string Sex;
        public int SexId;

        public Guid? InsuredPolicyRecordId;
        public string Spolis;
        public string Npolis;
        public string Enp;
        public int? Vpolis;


        public string IdDoc;
        public string DocName;
        public string DocSer;
        public string DocNum;

        public string Comentp;
        public string SnilsP;
        public string SnilsD;
        
        public Guid? V016DisptId;
        public string DisptDisplayName;

        /// <summary>
        /// Month, Quarter and Year are independent nullable ints, and no rule here keeps Month
        /// within Quarter.
        /// </summary>
        public int? Month;
        public int? Quarter;
        public int? Year;

        public string DisplayNameMo;
        public string DisplayNameSmo;
        public string Podr;
        public string Uch;

        public Guid? SelectionId;
        public string SchetSluch; // Счет-реестр
        public DateTime? CreatinDate; // Дата создания файла

        public string DispDirectFile; // Файл с направлениями

        public string DispDirectFactFile; // Файл с фактом

        public string FileName;
    }
}
