/*
 * Holds constant names for a status-change process and its user parameter.
 */
namespace AppealStatusConstants
{
    public class ChangeAppealStatusNames
    {
        public const string ChangeAppealStatusProcess = "ChangeAppealStatusProcess";
        public const string UserParam = "UserParameter";
    }
}
