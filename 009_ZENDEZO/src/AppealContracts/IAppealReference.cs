/*
 * Declares read access to an appeal's nullable Guid identifier, its message text and its current
 * AppealStage.
 */
using System;

namespace AppealContracts
{
    public interface IAppealReference
    {
        [System.Runtime.CompilerServices.SpecialName]
        Guid? AppealId();
        [System.Runtime.CompilerServices.SpecialName]
        string AppealMessage();
        [System.Runtime.CompilerServices.SpecialName]
        AppealEnums.AppealStage AppealStatus();
    }
}
