// Stand-in for the platform (not in the repository): the data form base of the top-level Forms namespace.
namespace Forms
{
    /// <summary>
    /// The platform's plain data form: a form that shows and edits one object through its bound controls, as
    /// VCLibDataForm does (the small forms of other versions derive from it and only declare their controls).
    /// </summary>
    public class DataFormBase : VCLib.Client.VCLibDataForm
    {
    }
}
