namespace ISZL.Client;

/// <summary>
/// Кастомный элемент для выпадающего списка, предоставляющий возможность выводить строчку, которая отличается от объекта, но при этом связана с ним, например, если нужно заменить значения, хранимые в БД
/// на более информативные для выбора (но интересует все-таки объект).
/// </summary>
public class ComboItem
{
    /// <summary>
    /// Строка, выводимая в ComboBox
    /// </summary>
    public string DisplayString { get; private set; }

    /// <summary>
    /// Объект, с которым связана строка
    /// </summary>
    public object Tag { get; private set; }

    /// <summary>
    /// The combo box shows displayString. Code reading the choice should use Tag.
    /// </summary>
    public ComboItem(string displayString, object tag)
    {
        DisplayString = displayString;
        Tag = tag;
    }

    // Возвращает строку, выводимую в комбобоксе
    public override string ToString()
    {
        // ComboBox shows ToString of an item when no DisplayMember is set.
        return DisplayString;
    }
}
