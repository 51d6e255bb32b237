using System.Collections.Generic;
using PriteTra.Expression;
using ISZL.Entities;

namespace ISZL.Client
{
    /// <summary>
    /// The data form of ISZL.USERS (a user of the system); the client modules open it for the entity.
    /// </summary>
    public class UserForm : ISZLEntityDataForm
    {
        protected override string FormCaption => "Пользователь";
    }
}
