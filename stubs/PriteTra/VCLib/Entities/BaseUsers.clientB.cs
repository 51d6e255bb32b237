// Stand-in for the platform (not in the repository): the user's identity (the account it signs in with), which
// the ISZL main window shows in its title.
namespace VCLib.Entities
{
    public partial class BASE_USERS
    {
        /// <summary>The user's identity (null when the user has none stored).</summary>
        public IDENTITY Identity => Fields[sipIdentity.Name].Value as IDENTITY;
    }
}
