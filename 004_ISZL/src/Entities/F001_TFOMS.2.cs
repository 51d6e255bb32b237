using PriteTra.Common.Fields;
using PriteTra.Expression;

namespace ISZL.Entities
{
    /// <summary>The name of the territorial fund (NAME_TFK), which the fund's form shows for its link.</summary>
    public partial class F001_TFOMS
    {
        public const string aNAME_TFK = "NAME_TFK";
        public static readonly StepString siaNAME_TFK = new StepString(aNAME_TFK);
        public StringField NAME_TFK { get { return (StringField)Fields[aNAME_TFK]; } }
    }
}
