using PriteTra.Common.Fields;
using PriteTra.Expression;

namespace ISZL.Entities
{
	public partial class APPEAL_TO_CALL_CENTER
	{
		public const string pComplaintOrganization = "ComplaintOrganization";
		public static readonly StepString sipComplaintOrganization = new StepString(pComplaintOrganization);
		public const string aComplaintOrganizationID = "ComplaintOrganizationID";
		public static readonly StepString siaComplaintOrganizationID = new StepString(aComplaintOrganizationID);

		/// <summary>
		/// Организация, на которую подана жалоба
		/// </summary>
		public ORGANIZATION ComplaintOrganization
		{
			get
			{
				return (ORGANIZATION)(Fields[pComplaintOrganization]).Value;
			}
			set
			{
				Fields[pComplaintOrganization].Value = value;
			}
		}

		/// <summary>
		/// Идентификатор организации, на которую подана жалоба (хранимая копия ссылки
		/// ComplaintOrganization, заполняется при сохранении)
		/// </summary>
		public GuidField ComplaintOrganizationID
		{
			get { return (GuidField)this.Fields[aComplaintOrganizationID]; }
		}
	}
}
