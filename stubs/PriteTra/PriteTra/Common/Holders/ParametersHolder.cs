// Stand-in for the platform (not in the repository): the parameters of the session, among them the signed-in
// user. The last holder made is CurrentHolder (a plain one with no user until then); sign-in sets User. On
// the server a web request signs its user in for its own flow only (RequestUser).
namespace PriteTra.Common.Holders
{
    public partial class ParametersHolder
    {
        private static ParametersHolder current;
        private static readonly System.Threading.AsyncLocal<BaseObject> requestUser = new System.Threading.AsyncLocal<BaseObject>();

        public ParametersHolder()
        {
            current = this;
        }

        public static ParametersHolder CurrentHolder => current ?? new ParametersHolder();

        /// <summary>The signed-in user (a BASE_USERS object), null before sign-in.</summary>
        public BaseObject User { get; set; }

        /// <summary>The user of the web request running on this flow, null outside one.</summary>
        public static BaseObject RequestUser
        {
            get { return requestUser.Value; }
            set { requestUser.Value = value; }
        }

        public virtual BaseObject GetCurrentUser() => RequestUser ?? User;

        /// <summary>A parameter the session offers (for the filters the user builds): its name, text and type.</summary>
        public class ParamDescription
        {
            public ParamDescription(string name, string description, DataType type, object defaultValue)
            {
                Name = name;
                Description = description;
                Type = type;
                DefaultValue = defaultValue;
            }

            public string Name { get; }
            public string Description { get; }
            public DataType Type { get; }
            public object DefaultValue { get; }
        }
    }
}
