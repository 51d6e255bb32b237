/*
 * Attribute that links its target to a schema name, an access rule type and client module names.
 * AllowMultiple lets several such links be stacked on one target.
 */
using ISZL.Client.DataForms.Access.Rules;
using System;

namespace ISZL.Client.DataForms.Access.Attributes
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class AccessAttribute : System.Attribute
    {
        public string SchemaName { get; set; }
        public string[] ClientModuleNames { get; set; }
        public System.Type RuleType { get; set; }

        public AccessAttribute(string SchemaName, System.Type RuleType = null, params string[] ClientModuleNames)
        {
            this.ClientModuleNames = ClientModuleNames;
            this.RuleType = RuleType;
            this.SchemaName = SchemaName;
        }

        /// <summary>
        /// If no module names are passed, params supplies an empty array. This overload always sets
        /// RuleType to NoneRule, while the other overload leaves it null unless a type is given.
        /// </summary>
        public AccessAttribute(string SchemaName, params string[] ClientModuleNames)
        {
            this.ClientModuleNames = ClientModuleNames;
            this.RuleType = typeof(NoneRule);
            this.SchemaName = SchemaName;
        }

    }

}
