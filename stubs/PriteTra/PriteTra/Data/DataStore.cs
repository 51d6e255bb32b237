// Stand-in for the platform (not in the repository): the store, the server's PostgreSQL database (the
// connection string "Database" of the program's App.config, or the environment's ISZL_DATABASE). A table per entity name (the object's concrete
// entity): "ISZL.DISP_DIRECT" is iszl.disp_direct, a column per stored attribute in lower case, keyed by the
// entity's key attribute (else a hidden uuid column _key), with a hidden _n giving the rows' order. A link
// column holds the linked row's key (a link to no registered entity: its text "ENTITY KEY"). Child lists
// have no column: they are the rows of the child entity whose back link holds the owner's key. A row read
// maps attribute names to values, links as ObjectRef (entity and key). The project's own SQL (Sql/*.sql
// beside the program) is run once the tables are made. Inside a process's transaction (ServerProcessor) the
// store works on that transaction's connection.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using Npgsql;
using PriteTra.Common.Fields;
using PriteTra.Description;
using PriteTra.Description.Realization;
using PriteTra.Server.Processing;

namespace PriteTra.Data
{
    [Serializable]
    public sealed class ObjectRef
    {
        public ObjectRef(string entity, object key)
        {
            Entity = entity;
            Key = key;
        }

        public string Entity { get; }
        public object Key { get; }
        public override string ToString() => Entity + " " + Key;
    }

    public static class DataStore
    {
        private const string HiddenKey = "_key";
        private static readonly Dictionary<string, Dictionary<string, string>> tables =
            new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
        private static readonly HashSet<string> scriptsRun = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        static DataStore()
        {
            // DateTime values go to timestamp columns whatever their Kind, as the objects hold them.
            AppContext.SetSwitch("Npgsql.EnableLegacyTimestampBehavior", true);
        }

        /// <summary>The database's connection string: the environment's ISZL_DATABASE (a test run's own server), else App.config's "Database".</summary>
        public static string ConnectionString =>
            Environment.GetEnvironmentVariable("ISZL_DATABASE") ?? ConfigurationManager.ConnectionStrings["Database"]?.ConnectionString
                ?? throw new InvalidOperationException("No connection string \"Database\" is configured (App.config).");

        /// <summary>A new opened connection to the database.</summary>
        public static NpgsqlConnection Open()
        {
            var connection = new NpgsqlConnection(ConnectionString);
            connection.Open();
            return connection;
        }

        /// <summary>Makes the tables of the registered entities, then runs the SQL files (Sql/*.sql beside the program) once.</summary>
        public static void CreateTables()
        {
            foreach (var od in ObjectDescription.All)
                Columns(od);
            var folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sql");
            if (!Directory.Exists(folder))
                return;
            foreach (var file in Directory.GetFiles(folder, "*.sql").OrderBy(f => f, StringComparer.Ordinal))
            {
                lock (tables)
                    if (!scriptsRun.Add(file))
                        continue;
                Execute(File.ReadAllText(file), null);
            }
        }

        /// <summary>A copy of the row, when the entity's table holds the key.</summary>
        public static bool TryGet(string entity, object key, out Dictionary<string, object> row)
        {
            row = null;
            var od = ObjectDescription.Find(entity);
            if (key == null || od == null)
                return false;
            var columns = Columns(od);
            var rows = Read(od, "SELECT * FROM " + Table(od) + " WHERE " + Quote(KeyColumn(od)) + " = @p0", new List<object> { ToDb(columns[KeyColumn(od)], key) });
            if (rows.Count == 0)
                return false;
            row = rows[0].Value;
            return true;
        }

        /// <summary>The rows of the entity's table in their order, by key.</summary>
        public static List<KeyValuePair<object, Dictionary<string, object>>> Rows(string entity)
        {
            var od = ObjectDescription.Find(entity);
            return od == null ? new List<KeyValuePair<object, Dictionary<string, object>>>() : Read(od, "SELECT * FROM " + Table(od) + " ORDER BY _n", null);
        }

        /// <summary>Writes the values into the row: a new row replaces any old one, else they are merged into it;
        /// onlyNew: the row is written only when its key is not stored yet.</summary>
        public static void Write(string entity, object key, IDictionary<string, object> values, bool replace, bool onlyNew = false)
        {
            var od = ObjectDescription.Get(entity);
            var keyColumn = KeyColumn(od);
            var given = values.Where(v => !string.Equals(v.Key, keyColumn, StringComparison.OrdinalIgnoreCase))
                .ToDictionary(v => v.Key.ToLowerInvariant(), v => v.Value);
            var columns = Columns(od, given.Keys);
            var names = new[] { keyColumn }.Concat(given.Keys).ToList();
            var updated = (replace ? columns.Keys.Where(c => c != keyColumn && c != "_n") : given.Keys).ToList();
            var sql = "INSERT INTO " + Table(od) + " (" + string.Join(", ", names.Select(Quote)) + ") VALUES ("
                + string.Join(", ", names.Select((n, i) => "@p" + i)) + ") ON CONFLICT (" + Quote(keyColumn) + ") DO "
                + (updated.Count == 0 || onlyNew ? "NOTHING" : "UPDATE SET " + string.Join(", ", updated.Select(c => Quote(c) + " = EXCLUDED." + Quote(c))));
            var parameters = new List<object> { ToDb(columns[keyColumn], key) };
            parameters.AddRange(given.Select(v => ToDb(columns[v.Key], v.Value, od.GetAttribute(v.Key))));
            Execute(sql, parameters);
        }

        public static bool Remove(string entity, object key)
        {
            var od = ObjectDescription.Get(entity);
            var columns = Columns(od);
            return Execute("DELETE FROM " + Table(od) + " WHERE " + Quote(KeyColumn(od)) + " = @p0", new List<object> { ToDb(columns[KeyColumn(od)], key) }) > 0;
        }

        /// <summary>The next number of a counter named by entity and attribute, above every stored value of it.</summary>
        public static long NextNumber(string entity, string attribute)
        {
            Execute("CREATE TABLE IF NOT EXISTS public._counters (name text PRIMARY KEY, last bigint NOT NULL)", null);
            long stored = 0;
            var od = ObjectDescription.Find(entity);
            if (od != null && Columns(od).TryGetValue(attribute.ToLowerInvariant(), out var type) && type != "uuid")
                stored = Scalar("SELECT coalesce(max(CASE WHEN " + Quote(attribute.ToLowerInvariant()) + "::text ~ '^[0-9]{1,18}$' THEN "
                    + Quote(attribute.ToLowerInvariant()) + "::text::bigint END), 0) FROM " + Table(od), null);
            return Scalar("INSERT INTO public._counters (name, last) VALUES (@p0, @p1 + 1) ON CONFLICT (name) DO UPDATE SET last = greatest(_counters.last, @p1) + 1 RETURNING last",
                new List<object> { entity + "." + attribute, stored });
        }

        /// <summary>The table's name: the entity's namespace as its schema, both in lower case.</summary>
        public static string Table(IObjectDescription od)
        {
            var name = od.Name.ToLowerInvariant();
            var dot = name.IndexOf('.');
            return dot < 0 ? "public." + Quote(name) : Quote(name.Substring(0, dot)) + "." + Quote(name.Substring(dot + 1));
        }

        private static string Quote(string name) => "\"" + name.Replace("\"", "\"\"") + "\"";

        private static string KeyColumn(IObjectDescription od) => od.PrimaryKey?.Name.ToLowerInvariant() ?? HiddenKey;

        /// <summary>The column type of a stored attribute.</summary>
        private static string ColumnType(IAttributeDescription a)
        {
            if (a.IsLink)
                return Untyped(a) ? "text" : KeyType(a.LinkedDescription);
            var t = a.ValueType;
            if (t == typeof(string)) return "text";
            if (t == typeof(int)) return "integer";
            if (t == typeof(long)) return "bigint";
            if (t == typeof(decimal)) return "numeric";
            if (t == typeof(bool)) return "boolean";
            if (t == typeof(byte)) return "smallint";
            if (t == typeof(Guid)) return "uuid";
            if (t == typeof(DateTime)) return "timestamp";
            if (t == typeof(byte[])) return "bytea";
            return "text";
        }

        /// <summary>A link to no registered entity: its column holds "ENTITY KEY".</summary>
        private static bool Untyped(IAttributeDescription a) => a.ValueType == typeof(PriteTra.Common.BaseObject) || a.LinkedDescription == null;

        private static string KeyType(IObjectDescription od) => od.PrimaryKey == null ? "uuid" : ColumnType(od.PrimaryKey);

        /// <summary>The table's columns and their types, the table and any missing column made first.</summary>
        private static Dictionary<string, string> Columns(IObjectDescription od, IEnumerable<string> needed = null)
        {
            var wanted = od.Attributes.Where(a => a.MappingInfo.IsStored && a != od.PrimaryKey)
                .ToDictionary(a => a.Name.ToLowerInvariant(), ColumnType);
            lock (tables)
            {
                if (tables.TryGetValue(od.Name, out var known) && wanted.Keys.All(known.ContainsKey) && (needed == null || needed.All(known.ContainsKey)))
                    return known;
            }
            var table = Table(od);
            var schema = od.Name.Contains(".") ? od.Name.Substring(0, od.Name.IndexOf('.')).ToLowerInvariant() : "public";
            var sql = "CREATE SCHEMA IF NOT EXISTS " + Quote(schema) + ";\nCREATE TABLE IF NOT EXISTS " + table + " ("
                + Quote(KeyColumn(od)) + " " + KeyType(od) + " PRIMARY KEY, _n bigserial);\n"
                + string.Concat(wanted.Select(c => "ALTER TABLE " + table + " ADD COLUMN IF NOT EXISTS " + Quote(c.Key) + " " + c.Value + ";\n"));
            foreach (var extra in (needed ?? Enumerable.Empty<string>()).Where(n => !wanted.ContainsKey(n) && n != KeyColumn(od)))
                sql += "ALTER TABLE " + table + " ADD COLUMN IF NOT EXISTS " + Quote(extra) + " text;\n";
            try
            {
                Execute(sql, null);
            }
            catch (PostgresException e) when (e.SqlState == "23505" || e.SqlState == "42P07")
            {
                // Another program made the same table at the same moment.
            }
            var columns = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            Run("SELECT column_name, udt_name FROM information_schema.columns WHERE table_schema = @p0 AND table_name = @p1",
                new List<object> { schema, od.Name.Substring(od.Name.IndexOf('.') + 1).ToLowerInvariant() }, command =>
            {
                using (var reader = command.ExecuteReader())
                    while (reader.Read())
                        columns[reader.GetString(0)] = TypeName(reader.GetString(1));
                return 0;
            });
            lock (tables)
                tables[od.Name] = columns;
            return columns;
        }

        private static string TypeName(string udt)
        {
            switch (udt)
            {
                case "int4": return "integer";
                case "int8": return "bigint";
                case "int2": return "smallint";
                case "bool": return "boolean";
                default: return udt;
            }
        }

        private static object ToDb(string columnType, object value, IAttributeDescription attribute = null)
        {
            if (value == null)
                return DBNull.Value;
            if (value is ObjectRef r)
                return attribute != null && attribute.IsLink && Untyped(attribute) ? r.ToString() : ToDb(columnType, r.Key);
            switch (columnType)
            {
                case "text": return value is string ? value : Convert.ToString(value, CultureInfo.InvariantCulture);
                case "uuid": return value is Guid ? value : Guid.Parse(value.ToString());
                case "integer": return Convert.ToInt32(value, CultureInfo.InvariantCulture);
                case "bigint": return Convert.ToInt64(value, CultureInfo.InvariantCulture);
                case "smallint": return Convert.ToInt16(value, CultureInfo.InvariantCulture);
                case "numeric": return Convert.ToDecimal(value, CultureInfo.InvariantCulture);
                default: return value;
            }
        }

        private static object FromDb(IAttributeDescription a, object value)
        {
            if (a == null || !a.IsLink)
                return value;
            if (!Untyped(a))
                return new ObjectRef(a.LinkedDescription.Name, value);
            var text = value.ToString();
            var space = text.IndexOf(' ');
            if (space < 0)
                return null;
            var entity = ObjectDescription.Find(text.Substring(0, space));
            return entity == null ? null : new ObjectRef(entity.Name, entity.NormalizeKey(text.Substring(space + 1)));
        }

        private static List<KeyValuePair<object, Dictionary<string, object>>> Read(ObjectDescription od, string sql, List<object> parameters)
        {
            Columns(od);
            var rows = new List<KeyValuePair<object, Dictionary<string, object>>>();
            var keyColumn = KeyColumn(od);
            Run(sql, parameters, command =>
            {
                using (var reader = command.ExecuteReader())
                    while (reader.Read())
                    {
                        object rowKey = null;
                        var row = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            var name = reader.GetName(i);
                            var value = reader.IsDBNull(i) ? null : reader.GetValue(i);
                            if (name == keyColumn)
                                rowKey = od.NormalizeKey(value);
                            if (name == HiddenKey || name == "_n" || value == null)
                                continue;
                            var attribute = od.GetAttribute(name);
                            row[attribute?.Name ?? name] = FromDb(attribute, value);
                        }
                        rows.Add(new KeyValuePair<object, Dictionary<string, object>>(rowKey, row));
                    }
                return 0;
            });
            return rows;
        }

        private static int Execute(string sql, List<object> parameters) => Run(sql, parameters, c => c.ExecuteNonQuery());

        private static long Scalar(string sql, List<object> parameters) => Run(sql, parameters, c => Convert.ToInt64(c.ExecuteScalar()));

        /// <summary>Runs the command on the current process's transaction, else on a connection of its own.</summary>
        private static T Run<T>(string sql, List<object> parameters, Func<NpgsqlCommand, T> action)
        {
            var transaction = ServerProcessor.Current;
            var connection = transaction?.Connection ?? Open();
            try
            {
                using (var command = new NpgsqlCommand(sql, connection, transaction))
                {
                    for (int i = 0; parameters != null && i < parameters.Count; i++)
                        command.Parameters.AddWithValue("p" + i, parameters[i] ?? DBNull.Value);
                    return action(command);
                }
            }
            finally
            {
                if (transaction == null)
                    connection.Dispose();
            }
        }
    }
}
