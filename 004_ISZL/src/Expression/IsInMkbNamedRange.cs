using System;
using System.Collections;
using System.IO;
using System.Runtime.Serialization;
using PriteTra.Description;
using PriteTra.Expression;
using VCLib.Expression;

namespace ISZL.Expression
{
    /// <summary>
    /// Проверяет код МКБ на вхождение в именованный диапазон
    /// </summary>
    [Serializable]
    public class IsInMkbNamedRange : Function, ICompilable
    {
        /// <summary>
        /// ПОЛУЧИТЬ код МКБ
        /// </summary>
        public ILexem MkbLexem
        {
            // The first argument is the lexem that yields the MKB code to test.
            get { return Params[0]; }

        }

        public string RangeName
        {
            // The range name is the second argument, evaluated with no object or parameters, so it
            // must be a constant expression.
            get { return Lexem.AsString(Params[1].Evaluate(null, null)); }

        }

        /// <summary>
        /// Имя функции в формуле
        /// </summary>
        public override string Name
        {
            get
            {
                return "IsInMkbNamedRange";
            }
        }

        /// <summary>
        /// Имя функции в удобочитаемом виде
        /// </summary>
        public override string HumanReadableFunctionName
        {
            get
            {
                return "Именованный диапазон МКБ-10";
            }
        }

        static IsInMkbNamedRange()
        {
            // Registers the function under its formula name when the type is first used, so parsed
            // formulas can create it by that name.
            RegisterFunction("IsInMkbNamedRange", typeof(IsInMkbNamedRange));
        }

        /// <summary>
        /// Конструктор с параметрами
        /// </summary>
        /// <param name="mkbLexem">Объект, определяющий код мкб</param>
        /// <param name="rangeName">Имя предварительно созданного среза</param>
        public IsInMkbNamedRange(ILexem mkbLexem, string rangeName) : this(new LexemList(new[] { mkbLexem, new ConstOperand(rangeName)})) { }

        /// <summary>
        /// The MKB lexem alone: the range name is left empty (null).
        /// </summary>
        public IsInMkbNamedRange(ILexem mkbLexem) : this(mkbLexem, null) { }

        /// <summary>
        /// Конструктор без параметров
        /// </summary>
        public IsInMkbNamedRange() { }

        /// <summary>
        /// Конструктор для сериализации объекта
        /// </summary>
        protected IsInMkbNamedRange(SerializationInfo info, StreamingContext context) : this(FromSerialization(info, context)) { }

        /// <summary>
        /// Конструктор для бинарной сериализации
        /// </summary>
        public IsInMkbNamedRange(BinaryReader reader) : base(reader) { }

        /// <summary>
        /// Конструктор с инициализатором
        /// </summary>
        public IsInMkbNamedRange(LexemList args) : base(args)
        {
            // Exactly two arguments are required: the MKB lexem and the range name.
            if (args.Count != 2)
            {
                throw new ArgumentException("Количество параметров должно быть 2.");
            }
        }

        /// <summary>
        /// Конструктор копирования
        /// </summary>
        public IsInMkbNamedRange(IsInMkbNamedRange source) : base(source) { }

        protected override object CloneInternal()
        {
            return new IsInMkbNamedRange(this);
        }

        protected override object InternalEvaluate(object mainObj, Hashtable parameters)
        {
            // The criteria are looked up again on every evaluation, so changes to the current
            // holder's ranges take effect without recompiling.
            Criteria crit =
                ISZL.Entities.MkbNamedRangeHolder.CurrentHolder.GetCriteria(MkbLexem, RangeName);
            return crit.Evaluate(mainObj, parameters);
        }

        /// <summary>
        /// Сохраняет объект в поток, для дальнейшего использования более простым включением в выражения
        /// </summary>
        /// <param name="writer">XmlHRSerializer</param>
        public override void WriteXml(XmlHRSerializer writer)
        {
            // The element uses the "lx" prefix in the "lexem" namespace, so the XML reader must
            // look it up by that same name.
            writer.Writer.WriteStartElement("lx", "IsInMkbNamedRange", "lexem");
            base.WriteXml(writer);
            writer.Writer.WriteEndElement();
        }

        #region ICompilable Members

        public void Compile(IObjectDescription root, Hashtable parameters)
        {
            IsCompiled = true;
            // Compiling resolves the named range into criteria once, through the same holder used
            // by InternalEvaluate.
            compiled = ISZL.Entities.MkbNamedRangeHolder.CurrentHolder.GetCriteria(MkbLexem, RangeName);
        }

        private Criteria compiled;

        public ILexem CompiledLexem
        {
            get { return compiled; }
        }

        public bool IsCompiled { get; set; }
        #endregion

    }
}
