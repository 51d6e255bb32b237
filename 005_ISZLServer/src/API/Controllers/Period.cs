/*
 * Holds a DateFrom and DateTo pair, and nothing here checks their order.
 */
using System;

namespace ISZL.Server.API.Controllers
{
    public class Period
    {
        public DateTime DateFrom;
        public DateTime DateTo;
    }
}
