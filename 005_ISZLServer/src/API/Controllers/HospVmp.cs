using System;

namespace ISZL.Server.API.Controllers
{
    /// <summary>
    /// Insured person data for a high-tech care (ВМП) referral. All members are public fields, not
    /// properties, and those without an initializer start at their type defaults.
    /// </summary>
    public class HospVmp
    {
        public Guid VmpRefId;
        /// <summary>
        /// Nullable, so a referral can exist without a linked insured record, unlike VmpRefId.
        /// </summary>
        public Guid? InsuredId;

        /// <summary>
        /// Фамилия
        /// </summary>
        public string Fam;

        /// <summary>
        /// Имя
        /// </summary>
        public string Im;

        /// <summary>
        /// Отчество
        /// </summary>
        public string Ot;

        /// <summary>
        /// Дата рождения
        /// </summary>
        public DateTime? Dr;
        
        
        /// <summary>
        /// SexIx
        /// Пол
        /// </summary>
        public int? SexIx;
        
        /// <summary>
        /// SexId
        /// Пол
        /// </summary>
        public int SexId;

        /// <summary>
        /// Sex
        /// Пол
        /// </summary>
        public string Sex;

        /// <summary>
        /// Телефон
        /// </summary>
        public string Phone;

        /// <summary>
        /// Vpolis
        /// Тип полиса ОМС
        /// vp
        /// </summary>
        public int? Vpolis;


        /// <summary>
        /// Серия полиса ОМС
        /// </summary>
        public string Spolis;

        /// <summary>
        /// Номер полиса ОМС
        /// </summary>
        public string Npolis;

        /// <summary>
        /// Код МО, выдавшей полис ОМС
        /// </summary>
        public string MoCode;

        /// <summary>
        /// Код МО, прикрепления
        /// </summary>
        public string MoToCode;

        /// <summary>
        /// Код территории страхования
        /// </summary>
        public int? DTerOkato;

        public string LpuMain;

        public string LpuMainTo;

        /// <summary>
        /// СМО выдавшая полис
        /// </summary>
        public string Smo;

        public string SmoCode;
        
        /// <summary>
        /// The stray space before the semicolon has no effect.
        /// </summary>
        public DateTime? RefPlanDate ;
        public string RefDsi;
        public string RefId;
        public string RefNumber;
        public DateTime? RefDate;
        public int? RevVmpProfil;
        public string StructureBed;
        public string TalonNumber;
        public DateTime? TalonDate;

        /// <summary>
        /// Код врача, выписавшего направление на ВМП
        /// </summary>
        public string DocCode;

        public Guid? HtmcId;
        public string HtmcComment;
        public string HtcvId;
        public string HtcClass;
        public string ProtNum;
        public DateTime? ProtDate;
        public string ProtComment;
        public DateTime? Data;
        public string Post;

        /// <summary>
        /// Вид ВМП
        /// </summary>
        public string VidVmp;
        /// <summary>
        /// Метод ВМП
        /// </summary>
        public string MetodVmp;

        /// <summary>
        /// Тип ОМС
        /// </summary>
        public string OmsType;
    }
}
