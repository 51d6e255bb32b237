// Stand-in for the platform (not in the repository): the client's holders and form contracts: the session
// parameters the client offers (their values set at start as lexems), a form, and a provider of commands.
using System.Collections.Generic;
using PriteTra.Common;
using PriteTra.Expression;

namespace PriteTra.Client.Holders
{
    public partial class ParameterHolder : HolderBase
    {
        /// <summary>The client's parameter holder component (a schema overrides it with its own holder).</summary>
        public static readonly VCLib.Common.ComponentKey Key = new VCLib.Common.ComponentKey("PriteTra", "ParameterHolder");

        private readonly Dictionary<string, ILexem> parameters = new Dictionary<string, ILexem>();

        public ParameterHolder()
        {
            Current = this;
        }

        /// <summary>The client's holder (the last one made), whose parameters the list filters read.</summary>
        public static ParameterHolder Current { get; private set; }

        /// <summary>The parameters the user may use in a context.</summary>
        public virtual List<PriteTra.Common.Holders.ParametersHolder.ParamDescription> GetAccessibleParams(string user, string context)
        {
            return new List<PriteTra.Common.Holders.ParametersHolder.ParamDescription>();
        }

        protected void SetLocalParameter(string name, ILexem value)
        {
            parameters[name] = value;
        }

        /// <summary>The value of a parameter set at start, null when there is none.</summary>
        public object GetParameterValue(string name)
        {
            return parameters.TryGetValue(name, out var value) ? value.Evaluate(null, null) : null;
        }

        /// <summary>The current date as a parameter (@CURRENT_DATE).</summary>
        public static readonly PriteTra.Expression.StepString StepCurrentDate = new PriteTra.Expression.StepString("CURRENT_DATE");
    }
}

namespace PriteTra.UI.Common
{
    /// <summary>A form of the client.</summary>
    public interface IForm
    {
        /// <summary>The object the form shows.</summary>
        object Data { get; set; }
        /// <summary>The component (client module) that opened the form.</summary>
        object SchemaComponent { get; set; }
        /// <summary>The context the form was opened in.</summary>
        string Context { get; set; }
        /// <summary>The form only shows its object (its controls are locked).</summary>
        bool ForceReadOnly { get; set; }
    }

}

namespace PriteTra
{
    /// <summary>Gives the commands of an object in a context.</summary>
    public interface ICommandsProvider
    {
        void DefineCommands(PriteTra.Common.CommandCollection collection, PriteTra.Common.BaseObject bo, string context, CommandsRequestType requestType);
    }
}
