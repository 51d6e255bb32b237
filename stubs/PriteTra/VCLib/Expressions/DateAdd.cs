// Stand-in for the platform (not in the repository): the DATEADD function of the query language: a date
// moved by a number of date parts (days, months...).
using System;
using System.Linq;
using PriteTra.Expression;
using VCLib.SDProcessing;

namespace VCLib.Expressions
{
    public class DateAdd : Lexem
    {
        /// <summary>The arguments as a list: the date part, the number, the date.</summary>
        public DateAdd(LexemList args)
            : this((DatePartEnum)Convert.ToInt32(Values(args[0], null).First()), args[1], args[2])
        {
        }

        public DateAdd(DatePartEnum part, ILexem number, ILexem date)
        {
            Part = part;
            Number = number;
            Date = date;
        }

        public DatePartEnum Part { get; }
        public ILexem Number { get; }
        public ILexem Date { get; }

        public override object Evaluate(object obj, object parameters)
        {
            object n = Values(Number, obj).FirstOrDefault();
            object d = Values(Date, obj).FirstOrDefault();
            if (n == null || !(d is DateTime))
                return null;
            var date = (DateTime)d;
            int count = Convert.ToInt32(n);
            switch (Part)
            {
                case DatePartEnum.Year: return date.AddYears(count);
                case DatePartEnum.Month: return date.AddMonths(count);
                case DatePartEnum.Day: return date.AddDays(count);
                case DatePartEnum.Hour: return date.AddHours(count);
                case DatePartEnum.Minute: return date.AddMinutes(count);
                default: return date.AddSeconds(count);
            }
        }

        public override string ToString() => "DATEADD(" + Part + ", " + Number + ", " + Date + ")";
    }
}
