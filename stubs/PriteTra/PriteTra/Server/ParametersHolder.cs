// Stand-in for the platform (not in the repository): the server's session parameters. Schemas override
// GetRequestAttribute to answer the request attributes (current organisation...) their criteria name.
using PriteTra.Expression;

namespace PriteTra.Server.Holders
{
    public class ParametersHolder : PriteTra.Common.Holders.ParametersHolder
    {
        /// <summary>The value of a request attribute named by the step; null for one the holder does not know.</summary>
        public virtual object GetRequestAttribute(ILexem step)
        {
            return null;
        }
    }
}
