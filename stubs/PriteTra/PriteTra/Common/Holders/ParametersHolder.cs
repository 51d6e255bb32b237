// Stand-in for the platform (not in the repository): the parameters of the session, among them the signed-in
// user. The last holder made is CurrentHolder (a plain one with no user until then); sign-in sets User.
namespace PriteTra.Common.Holders
{
    public class ParametersHolder
    {
        private static ParametersHolder current;

        public ParametersHolder()
        {
            current = this;
        }

        public static ParametersHolder CurrentHolder => current ?? new ParametersHolder();

        /// <summary>The signed-in user (a BASE_USERS object), null before sign-in.</summary>
        public BaseObject User { get; set; }

        public virtual BaseObject GetCurrentUser() => User;
    }
}
