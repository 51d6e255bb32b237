/*
 * Holds list query options: Year and Period carry Range limits, and Pagination, Top and Offset
 * describe paging.
 */
using System.ComponentModel.DataAnnotations;

namespace ISZL.Server.API.Controllers
{
    public class ListModel
    {
        [Range(1900, 2100, ErrorMessage = "Год вне диапазона")]
        public int? Year;

        /// <summary>
        /// Period accepts -4 through 12 inclusive.
        /// </summary>
        [Range(-4, 12, ErrorMessage = "Не верный формат")]
        public int Period;

        public bool Pagination;
        public int Top;
        public int Offset;
    }
}
