// Stand-in for the platform (not in the repository): the key of a starter component, a schema name and a
// component name.
namespace VCLib.Common
{
    public sealed class ComponentKey
    {
        public ComponentKey(string schemaName, string name)
        {
            SchemaName = schemaName;
            Name = name;
        }

        public string SchemaName { get; }
        public string Name { get; }
        /// <summary>The component name (the same as Name).</summary>
        public string ComponentName => Name;

        public override bool Equals(object obj) => obj is ComponentKey k && k.SchemaName == SchemaName && k.Name == Name;
        public override int GetHashCode() => (SchemaName ?? "").GetHashCode() * 31 + (Name ?? "").GetHashCode();
        public override string ToString() => SchemaName + "." + Name;
    }
}
