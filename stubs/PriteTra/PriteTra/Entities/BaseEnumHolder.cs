// Stand-in for the platform (not in the repository): the holder of the platform's enumerations; a schema
// derives its own to add its enumerations. CurrentHolder is the holder made last; values are looked up by
// the enumeration's name and the value's number. The platform's own DaysOfWeek (1 Monday .. 7 Sunday) is
// built in; AddValue adds others.
using System;
using System.Collections.Generic;
using PriteTra.Common;

namespace PriteTra.Entities
{
    public class BaseEnumHolder : HolderBase
    {
        private static BaseEnumHolder current;
        private readonly Dictionary<string, EnumValue> values = new Dictionary<string, EnumValue>(StringComparer.OrdinalIgnoreCase);

        public BaseEnumHolder()
        {
            string[] names = { "Понедельник", "Вторник", "Среда", "Четверг", "Пятница", "Суббота", "Воскресенье" };
            string[] shortNames = { "Пн", "Вт", "Ср", "Чт", "Пт", "Сб", "Вс" };
            for (int i = 0; i < 7; i++)
                AddValue("DaysOfWeek", i + 1, names[i], shortNames[i]);
            current = this;
        }

        /// <summary>The holder made last (a plain one when none was made yet).</summary>
        public static BaseEnumHolder CurrentHolder
        {
            get { return current ?? new BaseEnumHolder(); }
        }

        public void AddValue(string enumName, int value, string name, string shortName)
        {
            lock (values)
                values[enumName + ":" + value] = new EnumValue(enumName, value, name, shortName);
        }

        /// <summary>The value of the enumeration with the number (KeyNotFoundException when there is none).</summary>
        public EnumValue this[string enumName, int value]
        {
            get
            {
                lock (values)
                    if (values.TryGetValue(enumName + ":" + value, out var v))
                        return v;
                throw new KeyNotFoundException("Enumeration " + enumName + " has no value " + value + ".");
            }
        }
    }

    /// <summary>One value of an enumeration: its number, name and short name.</summary>
    public class EnumValue
    {
        public EnumValue(string enumName, int value, string name, string shortName)
        {
            EnumName = enumName;
            Value = value;
            Name = new EnumText(name);
            ShortName = new EnumText(shortName);
        }

        public string EnumName { get; }
        public int Value { get; }
        public EnumText Name { get; }
        public EnumText ShortName { get; }
    }

    /// <summary>A text of an enumeration value (read as Value, as a field is).</summary>
    public class EnumText
    {
        public EnumText(string value) { Value = value; }
        public string Value { get; }
        public override string ToString() => Value;
    }
}
