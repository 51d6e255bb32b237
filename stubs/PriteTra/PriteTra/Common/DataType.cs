// Stand-in for the platform (not in the repository): a data type: of an entity class, as its generated static
// DataType member gives it (e.g. SYNC_SERVERS.DataType.ToShortString() is "ISZL.SYNC_SERVERS"), or a plain one
// (String, Guid) of a parameter or a question to the user.
namespace PriteTra.Common
{
    public sealed class DataType
    {
        public static readonly DataType Guid = new DataType("Guid");
        public static readonly DataType String = new DataType("String");
        public static readonly DataType STRING_TYPE = String;

        public DataType(string entity)
        {
            Entity = entity;
        }

        public string Entity { get; }

        /// <summary>The entity's name with its schema (e.g. ISZL.SYNC_SERVERS).</summary>
        public string ToShortString() => Entity;

        public override string ToString() => Entity;
    }
}
