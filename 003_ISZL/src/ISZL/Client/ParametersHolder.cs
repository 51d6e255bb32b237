using PriteTra.Expression;
using VCLib.Common;

namespace ISZL.Client
{
    /// <summary>
    /// Adds one client-side step to the base holder; every other step is resolved by the base
    /// class.
    /// </summary>
    public class ParametersHolder : ZENDEZO.Client.ParametersHolder
    {
        //Установка для запроса атрибута
        public override object GetRequestAttribute(ILexem step)
        {
            //Приходящий объект
            var stepParam = step as StepString;
            // если зарегистрированый шаг "Пользователь" текущего клиента
            // то вернуть идентификатор текущего пользователя
            if (stepParam == ParametersHolder.StepCurrentUser)
            {
                // With no current user the check falls through, so the base class resolves the
                // step as it would for any other.
                var user = GetCurrentUser();
                if (user != null)
                {
                    return user.UserId.Value;
                }
            }
            // Reached for all steps other than the current-user one, and for that one when no user
            // is logged in.
            return base.GetRequestAttribute(step);
        }
    }
}
