// Stand-in for the platform (not in the repository): the key of the session's parameters holder component.
namespace PriteTra.Common.Holders
{
    public partial class ParametersHolder
    {
        /// <summary>The client's parameter holder component (the schema's holder overrides it).</summary>
        public static readonly VCLib.Common.ComponentKey Key = PriteTra.Client.Holders.ParameterHolder.Key;
    }
}
