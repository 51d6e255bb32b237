/*
 * Declares a list model and a record type. DnItemListModel extends ListModel with two bool flags
 * that default to false, so a request that omits them sets neither. DnItem is a flat record that
 * keeps code fields and DisplayName strings side by side.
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
    public class DnItemListModel : ListModel
    {
        /// <summary>
        /// The two flags are independent, and nothing here stops both from being true at once.
        /// </summary>
        public bool NewReg;
        public bool UnReg;
    }
    public class DnItem
    {
        public Guid DnItemId;
        public Guid? InsuredId;
        public string Fam;
        public string Im;
        public string Ot;
        public DateTime? DR;
        /// <summary>
        /// SexId is a non-nullable int, so an unset value reads as 0, while DR and the three dates
        /// below may be null.
        /// </summary>
        public int SexId;

        /// <summary>
        /// DnId is a string, unlike the Guid DnItemId.
        /// </summary>
        public string DnId;

        public DateTime? DateIn;
        public DateTime? DateOut;
        public DateTime? DateBegin;

        public string SPolis;
        public string NPolis;
        /// <summary>
        /// A nullable long in this model. A value with leading zeros cannot keep them in this field.
        /// </summary>
        public long? Enp;

        public string SnilsVr;

        public int? ResultOut;

        public string DnPeriodicity;
        public string McbCode;
        public string FileName;

        public string DisplayNameInsured;
        public string DisplayNameSex;
        public string DisplayNameMkb;
        public string DisplayNameMoIn;
        public string SpecialityName;
        public string MoName;
        public string DisplayNameToMo;
        public string ToMoName;
        public string DisplayNameSpec;
        public string DisplayNameFile;
    }
}
