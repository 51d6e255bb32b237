/*
 * Names six schema update kinds, each pinned to an explicit integer.
 */
namespace DBStructure
{
	public enum AttributeUpdType
	{
		CreateTable = 0,
		AddAttribute = 1,
		ConvertToRefTable = 2,
		AlterAttribute = 3,
		DropAttribute = 4,
		CreateUniqueIndex = 5
	}
}
