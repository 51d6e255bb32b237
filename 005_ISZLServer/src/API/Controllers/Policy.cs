using System;

namespace ISZL.Server.API.Controllers
{
    /// <summary>
    /// Policy fields as reported.
    /// </summary>
    public class Policy
    {
        /// <summary> Тип полиса (ВС, ЕНП)                                      </summary>
        public string PolType;
        /// <summary> Серия полиса                                              </summary>
        public string PolSer;
        /// <summary> Номер полиса                                              </summary>
        public string PolNum;
        /// <summary> Дата начала действия полиса                               </summary>
        public DateTime? PolDateBegin;       
        /// <summary> Дата окончания действия полиса                            </summary>
        public DateTime? PolDateEnd;
        /// <summary> Дата стоп-окончания действия полиса                        </summary>
        public DateTime? PolDateStop;
        /// <summary> Едниный номер полиса (если полис ВС, то пусто)            </summary>   
        public string ENP;
        /// <summary> СМО выдавшая полис                                        </summary>
        public string SMO;
    }
}
