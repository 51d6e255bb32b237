namespace ISZL.Entities
{
	public partial class V020_STRUCTURE_BED
	{
		/// <summary>
		/// Имя сущности (метакласса), как его называют запросы
		/// </summary>
		public const string MetaClassName = _Entity;
	}
}
