/*
 * Declares NotCheckCommands for MsgService: a static read-only list reference, created with no
 * entries.
 */
using System.Collections.Generic;
using RaldaVia.Communication;

namespace ISZL.Server.Services
{
    public partial class MsgService : IMsgService
    {
        static private readonly List<string> NotCheckCommands = new List<string>()
        {

        };
    }
}
