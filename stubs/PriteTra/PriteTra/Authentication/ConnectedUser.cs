// Stand-in for the platform (not in the repository): the principal of a user connected to the server (the
// thread's CurrentPrincipal while the server runs the user's request), with the user's login and object.
using System.Security.Claims;
using PriteTra.Common;

namespace PriteTra.Authentication
{
    public class ConnectedUser : ClaimsPrincipal
    {
        public ConnectedUser(string login, BaseObject user)
            : base(new ClaimsIdentity(new[] { new Claim(ClaimTypes.Name, login ?? "") }, "PriteTra"))
        {
            Login = login;
            User = user;
        }

        public string Login { get; }

        /// <summary>The user's object (a VCLib.Entities.BASE_USERS), when known.</summary>
        public BaseObject User { get; }
    }
}
