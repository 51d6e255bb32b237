// Stand-in for the platform (not in the repository): the principal of a user connected to the server.
using System;
using System.Security.Principal;

namespace PriteTra.Authentication
{
    public class ConnectedUser : GenericPrincipal
    {
        public ConnectedUser(Guid id, string login, string[] roles)
            : base(new GenericIdentity(login ?? ""), roles ?? new string[0])
        {
            Id = id;
        }

        /// <summary>The user's key.</summary>
        public Guid Id { get; }
    }
}
