// Stand-in for the platform (not in the repository): extension methods of the base schema.
using PriteTra.Expression;

namespace VCLib.Extensions.BaseObject
{
    public static class BaseObjectExtensions
    {
        /// <summary>Another instance of the same stored object, in a new apartment: it reads the stored values.</summary>
        public static T GetTheSame<T>(this T obj) where T : PriteTra.Common.BaseObject
        {
            return GetTheSame<T>((PriteTra.Common.BaseObject)obj);
        }

        public static T GetTheSame<T>(this PriteTra.Common.BaseObject obj) where T : PriteTra.Common.BaseObject
        {
            return (T)PriteTra.Common.BaseObject.GetInstance(obj.DataName, obj.PrimaryKey);
        }

        /// <summary>Another instance of the same stored object with the paths fetched.</summary>
        public static T GetTheSame<T>(this PriteTra.Common.BaseObject obj, PathsCollection paths) where T : PriteTra.Common.BaseObject
        {
            var other = obj.GetTheSame<T>();
            other.FetchAttributes = paths;
            other.Fetch();
            return other;
        }
    }
}

namespace VCLib.Extensions.Lexem
{
    public static class LexemExtensions
    {
        /// <summary>The condition that the lexem's value is one of the operand's values.</summary>
        public static Criterion In(this ILexem lexem, ILexem values)
        {
            return new Criterion(lexem, values, CriterionOperator.In);
        }
    }
}
