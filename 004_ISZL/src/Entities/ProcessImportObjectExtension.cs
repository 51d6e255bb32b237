using System;
using PriteTra.Common;
using PriteTra.Description;
using PriteTra.Description.Realization;
using PriteTra.Entities;
using PriteTra.Expression;

namespace ISZL.Entities
{
	/// <summary>
	/// Описывает расширение для файла обмена типа PROCESS_IMPORT_OBJECT
	/// </summary>
	public static class ProcessImportObjectExtension
	{
		
/// <summary>
/// Производит смену типа файла обмена, переделывая ProcessImportObject в конкретный тип.
/// </summary>
		public static BaseObject ChangeType(PROCESS_IMPORT_OBJECT pio, string entityType)
		{
			IObjectDescription p000ObjD = BaseObject.GetObjectDescription(pio.DataName);
			IObjectDescription pobjD = BaseObject.GetObjectDescription(entityType);
			// Loads the target type under the same primary key, so the result stands in for the
			// exchange file it replaces.
			BaseObject obj = BaseObject.GetInstance(pobjD.Index, pio.PrimaryKey);

			// Copies only stored, DB-mapped attributes as described on the source type; the key is
			// skipped because it is already set on the target.
			foreach (AttributeDescription attrD in p000ObjD.Attributes){
				if (!attrD.IsPrimaryKey && attrD.IsMappedToDB && attrD.MappingInfo.IsStored)
					obj.SetAttribute(new Path(new StepString(attrD.Name)), pio.GetAttribute(new Path(new StepString(attrD.Name))));
			}
			return obj;
		}
	}
}
