// Stand-in for the platform (not in the repository): the entity's caption, which the ISZL client shows as the
// caption of its lists (the stand-in has no captions: the entity's name).
namespace PriteTra.Description.Realization
{
    public partial class ObjectDescription
    {
        public string Description => Name;
    }
}
