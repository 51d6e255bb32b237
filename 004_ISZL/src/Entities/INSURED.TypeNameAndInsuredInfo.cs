namespace ISZL.Entities
{
    public partial class INSURED
    {
        /// <summary>The entity's name (the same as _Entity), as the client modules name the entity in their lists and
        /// process keys.</summary>
        public const string TypeName = _Entity;
    }
}

namespace ISZL.Entities
{
    /// <summary>An insured person gives the data of an insured: its own.</summary>
    public partial class INSURED : IProvideInsuredInfo
    {
        INSURED IProvideInsuredInfo.Insured
        {
            get { return this; }
            set { }
        }
    }
}
