namespace ISZL.Entities
{
	public partial class HOSPITALIZATION
	{
		/// <summary>
		/// Имя сущности (метакласса), как его называют запросы
		/// </summary>
		public const string MetaClassName = _Entity;
	}
}
