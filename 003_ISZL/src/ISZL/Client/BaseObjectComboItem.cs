using PriteTra.Common;
using PriteTra.Expression;
using System;

namespace ISZL.Client;

/// <summary>
/// Кастомный элемент для выпадающего списка, предоставляющий возможность выводить в нем объекты как строчку по заданному шаблону
/// </summary>
public class BaseObjectComboItem
{   
    /// <summary>
    /// Объект
    /// </summary>
    public BaseObject BaseObject { get; private set; }

    /// <summary>
    /// Формат для вывода значения объекта
    /// </summary>
    private string Format { get; set; }

    /// <summary>
    /// Пути до атрибутов объекта (например, SURNAME, NAME, PATRONYMIC)
    /// </summary>
    private PathsList PathList { get; set; }

    /// <summary>
    /// The placeholders in format follow the order of pathList. For example, "{0} {1}" with SURNAME
    /// and NAME shows the surname value, a space, then the name value.
    /// </summary>
    public BaseObjectComboItem(BaseObject baseObject, string format, PathsList pathList)
    {
        BaseObject = baseObject;
        Format = format;
        PathList = pathList;
    }

    // Возвращает строчку, выводимую в выпадающем списке (значение объекта форматированное с заданном шаблоне)
    public override string ToString()
    {
        // A combo item without an object shows as an empty line.
        if (BaseObject is null)
        {
            return String.Empty;
        }
        else
        {
            // PathList must be set whenever an object is set. String.Format throws if format
            // refers to an index of count or higher.
            object[] values = new object[PathList.Count];
            for (int i = 0; i < values.Length; i++)
            {
                values[i] = BaseObject.GetAttributeAsString(PathList[i]);
            }

            return String.Format(Format, values);
        }
    }
}
