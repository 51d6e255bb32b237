// Stand-in for the platform (not in the repository): the data type of an entity class, as its generated
// static DataType member gives it (e.g. SYNC_SERVERS.DataType.ToShortString() is "ISZL.SYNC_SERVERS").
namespace PriteTra.Common
{
    public sealed class DataType
    {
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
