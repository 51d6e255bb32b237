// Stand-in for the platform (not in the repository): the data type of an entity class (its DataType), named
// by the entity's name.
namespace PriteTra.Description
{
    public class EntityDataType
    {
        private readonly string entity;

        public EntityDataType(string entity)
        {
            this.entity = entity;
        }

        /// <summary>The entity's name ("SCHEMA.ENTITY").</summary>
        public string ToShortString() => entity;

        public override string ToString() => entity;
    }
}
