// Stand-in for the platform (not in the repository): the lexems the client's list filters use: a choice's value,
// a session parameter (current user, date, organisation...), a condition on an object's children, the
// difference of two dates, an arithmetic operator, and values the user is asked for.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using PriteTra.Common;

namespace PriteTra.Expression
{
    /// <summary>A value of a choice attribute (the entity and attribute say whose).</summary>
    public class ChoiceOperand : ConstOperand
    {
        public ChoiceOperand(int value, string entityName, string attributeName) : base(value)
        {
            EntityName = entityName;
            AttributeName = attributeName;
        }

        public string EntityName { get; }
        public string AttributeName { get; }
    }

    /// <summary>
    /// A session parameter named by the step: CURRENT_USER (the signed-in user), CURRENT_DATE (today), or one the
    /// client's parameter holder set at start (CURRENT_ORGANIZATION...).
    /// </summary>
    public partial class ParamHolderParam : Lexem
    {
        public ParamHolderParam(StepString step)
        {
            Step = step;
        }

        public StepString Step { get; }

        public override object Evaluate(object obj, object parameters)
        {
            switch (Step.Name)
            {
                case "CURRENT_USER":
                    return PriteTra.Common.Holders.ParametersHolder.CurrentHolder.GetCurrentUser();
                case "CURRENT_DATE":
                    return DateTime.Today;
                case "CURRENT_DATETIME":
                    return DateTime.Now;
                default:
                    return PriteTra.Client.Holders.ParameterHolder.Current?.GetParameterValue(Step.Name);
            }
        }

        public override string ToString() => "@" + Step.Name;
    }

    /// <summary>Holds when some object of the child list at Path (of EntityName) meets the condition.</summary>
    public partial class CriterionChildExists : Lexem
    {
        public ILexem Path { get; set; }
        public string EntityName { get; set; }
        public ILexem Condition { get; set; }
        public bool Not { get; set; }

        public override object Evaluate(object obj, object parameters)
        {
            var children = PriteTra.Expression.Path.From(Path).Walk(obj).OfType<BaseObject>()
                .Where(c => string.IsNullOrEmpty(EntityName) || ((Description.Realization.ObjectDescription)c.Description).Is(EntityName));
            bool any = children.Any(c => IsTrue(Condition, c));
            return Not ? !any : any;
        }

        public override string ToString() => (Not ? "NOT " : "") + "EXISTS(" + Path + " AS " + EntityName + ": " + Condition + ")";
    }

    /// <summary>DateTimeDiff(unit, from, to): whole units (Day, Hour, Minute, Month, Year) from the first date to the second.</summary>
    public class DateTimeDiff : Lexem
    {
        public DateTimeDiff(LexemList arguments)
        {
            Arguments = arguments;
        }

        public LexemList Arguments { get; }

        public override object Evaluate(object obj, object parameters)
        {
            var unit = AsString(Values(Arguments[0], obj).FirstOrDefault()) ?? "Day";
            var from = Values(Arguments[1], obj).FirstOrDefault() as DateTime?;
            var to = Values(Arguments[2], obj).FirstOrDefault() as DateTime?;
            if (from == null || to == null)
                return null;
            switch (unit.ToLowerInvariant())
            {
                case "year": return to.Value.Year - from.Value.Year;
                case "month": return (to.Value.Year - from.Value.Year) * 12 + to.Value.Month - from.Value.Month;
                case "hour": return (int)(to.Value - from.Value).TotalHours;
                case "minute": return (int)(to.Value - from.Value).TotalMinutes;
                default: return (int)(to.Value.Date - from.Value.Date).TotalDays;
            }
        }

        public override string ToString() => "DateTimeDiff(" + string.Join(", ", Arguments) + ")";
    }

    /// <summary>Operand1 Sign Operand2 with Sign one of + - * / % &amp; | (+ joins text when either operand is text).</summary>
    public partial class MathOperator : Lexem
    {
        public string Sign { get; set; }
        public ILexem Operand1 { get; set; }
        public ILexem Operand2 { get; set; }

        public override object Evaluate(object obj, object parameters)
        {
            var a = Values(Operand1, obj).FirstOrDefault();
            var b = Values(Operand2, obj).FirstOrDefault();
            if (a == null || b == null)
                return null;
            if (Sign == "+" && (a is string || b is string))
                return AsString(a) + AsString(b);
            if (Sign == "&" || Sign == "|")
            {
                long x = Convert.ToInt64(a, CultureInfo.InvariantCulture), y = Convert.ToInt64(b, CultureInfo.InvariantCulture);
                return Sign == "&" ? x & y : x | y;
            }
            decimal m = Convert.ToDecimal(a, CultureInfo.InvariantCulture), n = Convert.ToDecimal(b, CultureInfo.InvariantCulture);
            switch (Sign)
            {
                case "+": return m + n;
                case "-": return m - n;
                case "*": return m * n;
                case "/": return m / n;
                case "%": return m % n;
                default: throw new NotSupportedException(Sign);
            }
        }

        public override string ToString() => "(" + Operand1 + " " + Sign + " " + Operand2 + ")";
    }

    /// <summary>A value the user is asked for (a caption and the value's type).</summary>
    public partial class UserQueryOperand : Lexem
    {
        public UserQueryOperand(DataType type, string caption)
        {
            Type = type;
            Caption = caption;
        }

        public DataType Type { get; }
        public string Caption { get; }
        public object Value { get; private set; }

        public override object Evaluate(object obj, object parameters) => Value;

        /// <summary>
        /// Asks the user for the values (one box each); the answers by caption as constants, or null when the user
        /// cancels. An empty answer is left out.
        /// </summary>
        public static Dictionary<string, ILexem> ResolveUserQueryOperands(IList<UserQueryOperand> operands)
        {
            using (var form = new Form { Text = "Введите значения", FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent, MinimizeBox = false, MaximizeBox = false, Width = 420 })
            {
                var boxes = new List<TextBox>();
                int y = 10;
                foreach (var operand in operands)
                {
                    form.Controls.Add(new Label { Text = operand.Caption, Left = 10, Top = y, Width = 380 });
                    var box = new TextBox { Left = 10, Top = y + 20, Width = 380 };
                    form.Controls.Add(box);
                    boxes.Add(box);
                    y += 50;
                }
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 230, Top = y, Width = 75 };
                var cancel = new Button { Text = "Отмена", DialogResult = DialogResult.Cancel, Left = 315, Top = y, Width = 75 };
                form.Controls.Add(ok);
                form.Controls.Add(cancel);
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                form.ClientSize = new System.Drawing.Size(400, y + 35);
                if (form.ShowDialog() != DialogResult.OK)
                    return null;
                var result = new Dictionary<string, ILexem>();
                for (int i = 0; i < operands.Count; i++)
                {
                    var text = boxes[i].Text;
                    if (text.Length == 0)
                        continue;
                    operands[i].Value = Convert(text, operands[i].Type);
                    result[operands[i].Caption] = new ConstOperand(operands[i].Value);
                }
                return result;
            }
        }

        private static object Convert(string text, DataType type)
        {
            return type == DataType.Guid ? (object)Guid.Parse(text) : text;
        }
    }
}
