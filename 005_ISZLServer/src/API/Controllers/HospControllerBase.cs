/*
 * Declares several plain shapes. Contact is a pair of strings for type and value, and Document
 * holds name, series, number and two dates. Hosp is a flat record, HospNoHosp and HospNoMove each
 * wrap a single id, and HospRef is a record whose code fields sit alongside string counterparts.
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
    public class Contact
    {
        /// <summary>
        /// Both fields are free strings, and no set of allowed Type values is fixed here.
        /// </summary>
        public string Type;
        public string Value;
    }
    public class Document
    {
        public string DocName;
        public string DocSer;
        public string DocNum;
        public string NameVP;
        /// <summary>
        /// DocDate and DocEndDate are independent nullable dates, and nothing here requires the end
        /// date to follow the start date.
        /// </summary>
        public DateTime? DocDate;
        public DateTime? DocEndDate;
    }
    public class Hosp
    {
        public Guid HospId;
        public Guid? InsuredId;
        public string Insured;
        public string LastName;
        public string FirstName;
        public string FatherName;
        public DateTime? Birthday;

        /// <summary>
        /// SexId cannot be null, so an unset value reads as 0, while Sex is a separate string.
        /// </summary>
        public int SexId;
        public string Sex;

        //ID_POL
        public string ActualPolicySmo;
        public int? PolicyType;

        //ZNOM_KARTI
        public string MedCardNumber;
        //DIAGNOSIS
        public string Diagnosis;
        //FIRMEDPOM
        public int? FormMedicalCare;

        //NOM_NAPR
        public string RefNumber;
        public DateTime? RefDate;

        public string RefMo;

        public string Smo;
        //KODOTDL
        public string MoCode;
        public string BranchCode;
        public string DivisionCode;
        //DAT	DATE
        public DateTime? HospDate;
        //TIME	TIME

        public DateTime? HospTime;
        //PLACE	INT
        public int? StructureBed;

        public string Division;
        //MKB	C(6)
        public string Mkb;
        //DATE_1	DATE
        public DateTime? VmpDate;
        //NMB_NAPR_MZ	C(15)
        public string VmpNumber;


        public string User;
        //DateTime
        public DateTime? CreateDateTime;
    }
    /// <summary>
    /// HospNoHosp and HospNoMove each carry one Guid field, HospId, with the same name and type as
    /// Hosp.HospId.
    /// </summary>
    public class HospNoHosp
    {
        public Guid HospId;
    }
    public class HospNoMove
    { 
     public Guid HospId;
    }
    public class HospRef
    {
        public Guid HospRefId;
        public Guid? InsuredId;
        public string RefNumber;
        public DateTime? RefDate;
        public string RegRefNumber;

        public int SexId;
        public string Sex;

        public string LastName;
        public string FirstName;
        public string FatherName;
        public DateTime? Birthday;

        /// <summary>
        /// Each code field here has a similarly named string further down (SmoCode and Smo,
        /// BranchFromCode and BranchFrom), and this type does not keep the two in step.
        /// </summary>
        public string SmoCode;
        public string BranchFromCode;
        public string BranchToCode;
        public string DivisionToCode;

        /// <summary>
        /// PlannedDate, HospDate and TransDate are independent nullable dates, with no order
        /// enforced between them.
        /// </summary>
        public DateTime? PlannedDate;
        public DateTime? HospDate;
        public DateTime? TransDate;

        public DateTime? CreateDate;

        //Не само в таблице
        public string Smo;
        public string LpuMainFrom;
        public string BranchFrom;

        public string LpuMainTo;
        public string BranchTo;
        public string DivisionTo;

        public string Hosp;
        public string Post;
        public string User;
    }
}
