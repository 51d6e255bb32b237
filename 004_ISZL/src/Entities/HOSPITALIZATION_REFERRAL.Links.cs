namespace ISZL.Entities
{
    /// <summary>The objects of the links the entity declares (its sip steps) that the client reads and sets.</summary>
    public partial class HOSPITALIZATION_REFERRAL
    {
        public POST Post
        {
            get { return (POST)Fields[pPost].Value; }
            set { Fields[pPost].Value = value; }
        }
    }
}
