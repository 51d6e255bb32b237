using System.Linq;

using PriteTra.Common;
using PriteTra.Expression;

namespace ISZL.Server.Handlers.InsuredProviders
{
    /// <summary>
    /// Подготовленный поиск застрахованного: запрос значений по сущности с условием, которое
    /// собирает наследник из переданных данных. Поиск выполняется, только если данных для него
    /// хватило (IsValid).
    /// </summary>
    internal abstract class PreparedSearch
    {
        protected PreparedSearch(string entityName, LexemList returnValueLexem, OrderBy orderBy)
        {
            EntityName = entityName;
            ReturnValueLexem = returnValueLexem;
            OrderBy = orderBy;
            Condition = new Criteria();
        }

        /// <summary>Сущность, по которой идёт поиск</summary>
        public string EntityName { get; }

        /// <summary>Возвращаемые значения</summary>
        public LexemList ReturnValueLexem { get; }

        /// <summary>Порядок строк результата</summary>
        public OrderBy OrderBy { get; }

        /// <summary>Условие поиска</summary>
        public Criteria Condition { get; }

        /// <summary>Хватило ли данных для поиска</summary>
        public bool IsValid { get; protected set; }

        /// <summary>
        /// Условие на ФИО, хранящееся одной строкой "Фамилия Имя Отчество": при известном отчестве
        /// строка сравнивается целиком, иначе по началу строки (фамилия, или фамилия и имя).
        /// </summary>
        protected static ILexem FioCriterion(string lastName, string firstName, string fatherName, Path fioPath)
        {
            if (!string.IsNullOrEmpty(firstName) && !string.IsNullOrEmpty(fatherName))
                return new Criterion(fioPath, new ConstOperand(lastName.Trim() + " " + firstName.Trim() + " " + fatherName.Trim()));
            string prefix = string.IsNullOrEmpty(firstName) ? lastName.Trim() : lastName.Trim() + " " + firstName.Trim();
            Criteria c = new Criteria(ConditionType.Or);
            c.Add(new Criterion(fioPath, new ConstOperand(prefix)));
            c.Add(new Criterion(fioPath, new ConstOperand(prefix + " %"), CriterionOperator.Like));
            return c;
        }

        /// <summary>Выполняет поиск</summary>
        public QueryValueResult Run()
        {
            QueryValue qv = new QueryValue(EntityName, Condition);
            qv.Value = ReturnValueLexem;
            if (OrderBy != null)
                for (int i = 0; i < OrderBy.Count; i++)
                    qv.AddLexemToOrderBy(OrderBy[i], OrderBy.IsDescending(i));
            return qv.Run();
        }

        public override string ToString()
        {
            return GetType().Name + ": " + EntityName + " [" + string.Join("; ", Condition.Select(c => c.ToString())) + "]";
        }
    }
}
