// Stand-in for the platform (not in the repository): the base schema's entity of a schema (its name), which
// an entity's description (ENTITIES.Schema) links to.
using System.Runtime.Serialization;
using PriteTra.Common;
using PriteTra.Common.Fields;
using PriteTra.Description;
using PriteTra.Expression;

namespace VCLib.Entities
{
    public class SCHEMA : VCLibDataObject
    {
        public const string aSchemaName = "SchemaName";
        public static readonly StepString siaSchemaName = new StepString(aSchemaName);
        public StringField SchemaName { get { return (StringField)Fields[aSchemaName]; } }

        protected SCHEMA(string DataName) : base(DataName) { }
        protected SCHEMA(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }
        protected SCHEMA(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
