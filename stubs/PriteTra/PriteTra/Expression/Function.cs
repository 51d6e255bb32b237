// Stand-in for the platform (not in the repository): a function of the expression language, with its
// arguments (Params); functions register under their formula name. ICompilable functions turn into a
// plain lexem once, before evaluation.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using PriteTra.Common;
using PriteTra.Description;

namespace PriteTra.Expression
{
    [Serializable]
    public abstract class Function : Lexem, ICloneable
    {
        private static readonly Dictionary<string, Type> functions = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);

        protected Function() : this(new LexemList()) { }
        protected Function(LexemList args) { Params = args ?? new LexemList(); }
        protected Function(BinaryReader reader) : this(new LexemList()) { }
        protected Function(Function source) : this(new LexemList(new List<ILexem>(source.Params).ToArray())) { }

        public LexemList Params { get; }
        public abstract string Name { get; }
        public virtual string HumanReadableFunctionName => Name;

        public static void RegisterFunction(string name, Type type)
        {
            lock (functions)
                functions[name] = type;
        }

        /// <summary>The arguments kept in the serialization data.</summary>
        protected static LexemList FromSerialization(SerializationInfo info, StreamingContext context)
        {
            return (LexemList)info.GetValue("Params", typeof(LexemList)) ?? new LexemList();
        }

        public object Clone() => CloneInternal();
        protected abstract object CloneInternal();

        protected abstract object InternalEvaluate(object mainObj, Hashtable parameters);

        public override object Evaluate(object obj, object parameters) => InternalEvaluate(obj, parameters as Hashtable);

        /// <summary>Writes the arguments; a function writes its own element around them (XmlHRSerializer's form).</summary>
        public virtual void WriteXml(XmlHRSerializer writer)
        {
            foreach (var p in Params)
                writer.Write(p);
        }

        public override string ToString() => Name + "(" + string.Join(", ", Params) + ")";
    }

    public interface ICompilable
    {
        void Compile(IObjectDescription root, Hashtable parameters);
        ILexem CompiledLexem { get; }
        bool IsCompiled { get; set; }
    }
}
