/*
 * Defines four appeal stages; First is value zero, so it is the default.
 */
using AppealContracts;

using AppealEnums;

using VCLib.Entities.Expressions;

namespace AppealEnums
{
    public enum AppealStage
    {
        First,
        Second,
        Third,
        Fourth
    }
}
