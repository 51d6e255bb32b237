// Stand-in for the platform (not in the repository): the count aggregate of a QueryValue's row (the number
// of objects of the row's group); on one object it counts 1.
namespace PriteTra.Expression
{
    public class Count : Lexem
    {
        public override object Evaluate(object obj, object parameters) => 1;
        public override string ToString() => "Count()";
    }
}
