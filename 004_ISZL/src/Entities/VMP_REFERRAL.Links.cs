namespace ISZL.Entities
{
    /// <summary>The objects of the links the entity declares (its sip steps) that the client reads and sets.</summary>
    public partial class VMP_REFERRAL
    {
        public V018_VID_VMP V018VidVmp
        {
            get { return (V018_VID_VMP)Fields[pV018VidVmp].Value; }
            set { Fields[pV018VidVmp].Value = value; }
        }
        public V019_METOD_VMP V019MetodVmp
        {
            get { return (V019_METOD_VMP)Fields[pV019MetodVmp].Value; }
            set { Fields[pV019MetodVmp].Value = value; }
        }
        public POST Post
        {
            get { return (POST)Fields[pPost].Value; }
            set { Fields[pPost].Value = value; }
        }
    }
}
