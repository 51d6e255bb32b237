namespace ISZL.Entities
{
	public partial class CANCEL_HOSPITALIZATION_REFERRAL
	{
		/// <summary>
		/// Имя сущности (метакласса), как его называют запросы
		/// </summary>
		public const string MetaClassName = _Entity;
	}
}
