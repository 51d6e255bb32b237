// Stand-in for the platform (not in the repository): converters that load files (spreadsheets, XML) into SQL
// tables by bulk load (COPY), inside a database transaction, on the server's PostgreSQL database. Every column
// is text; the table is made when missing (after dropping it, with DropExistingTables). An XML file with a
// scheme (its item's SchemePath) goes to the tables the scheme names for its row elements.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;

namespace VCLib.Tools
{
    /// <summary>A file to load and the table it goes to; SchemePath names the file's mapping, when it has one.</summary>
    public class FileToSQLItem
    {
        public FileToSQLItem(string filePath, string tableName, string schemePath)
        {
            FilePath = filePath;
            TableName = tableName;
            SchemePath = schemePath;
        }

        public string FilePath { get; set; }
        public string TableName { get; set; }
        public string SchemePath { get; set; }
    }

    /// <summary>An XML file to load; SchemePath is its XML-to-tables mapping.</summary>
    public class XMLFileToSQLItem : FileToSQLItem
    {
        public XMLFileToSQLItem(string filePath, string tableName, string schemePath)
            : base(filePath, tableName, schemePath)
        {
        }
    }

    public class ConverterParam
    {
        public List<FileToSQLItem> FilePaths { get; set; } = new List<FileToSQLItem>();
        public IDbTransaction Transaction { get; set; }
        public string SQLDbName { get; set; }
        public string SQLSchemaName { get; set; }
        public string SqlDialect { get; set; }
        public bool DropExistingTables { get; set; }
        public bool DoNotCreateTables { get; set; }
        public bool IsBulkLoad { get; set; }
    }

    public class XLSConverterParam : ConverterParam
    {
        public bool DetectColumnTypes { get; set; } = true;
        public int SkipRowCount { get; set; }
    }

    public class XMLConverterParam : ConverterParam
    {
    }

    public abstract class Converter
    {
        protected Converter(ConverterParam param)
        {
            Param = param ?? throw new ArgumentNullException(nameof(param));
        }

        public ConverterParam Param { get; }

        /// <summary>Loads every file of the settings into its table (in the schema SQLSchemaName, on the transaction's connection).</summary>
        public virtual void Start()
        {
            foreach (var item in Param.FilePaths)
                foreach (var table in Tables(item))
                {
                    var columns = table.Value.SelectMany(r => r.Keys).Distinct(StringComparer.OrdinalIgnoreCase).ToList();
                    Load(table.Key, columns, table.Value);
                }
        }

        /// <summary>The file's rows by the table they go to: all to the item's table, unless its scheme says otherwise.</summary>
        protected virtual Dictionary<string, List<Dictionary<string, string>>> Tables(FileToSQLItem item)
        {
            return new Dictionary<string, List<Dictionary<string, string>>> { { item.TableName, Read(item) } };
        }

        /// <summary>The file's rows, each a value by column name (in lower case).</summary>
        protected abstract List<Dictionary<string, string>> Read(FileToSQLItem item);

        private void Load(string tableName, List<string> columns, List<Dictionary<string, string>> rows)
        {
            var connection = (Npgsql.NpgsqlConnection)Param.Transaction?.Connection ?? PriteTra.Data.DataStore.Open();
            try
            {
                var table = Quote(Param.SQLSchemaName ?? "public") + "." + Quote(tableName.ToLowerInvariant());
                var sql = "CREATE SCHEMA IF NOT EXISTS " + Quote(Param.SQLSchemaName ?? "public") + ";";
                if (Param.DropExistingTables)
                    sql += "DROP TABLE IF EXISTS " + table + ";";
                if (!Param.DoNotCreateTables)
                    sql += "CREATE TABLE IF NOT EXISTS " + table + " (" + string.Join(", ", columns.Select(c => Quote(c) + " text")) + ");";
                using (var command = new Npgsql.NpgsqlCommand(sql, connection, (Npgsql.NpgsqlTransaction)Param.Transaction))
                    command.ExecuteNonQuery();
                if (rows.Count == 0)
                    return;
                using (var import = connection.BeginBinaryImport("COPY " + table + " (" + string.Join(", ", columns.Select(Quote)) + ") FROM STDIN (FORMAT BINARY)"))
                {
                    foreach (var row in rows)
                    {
                        import.StartRow();
                        foreach (var column in columns)
                            import.Write(row.TryGetValue(column, out var value) ? value : null, NpgsqlTypes.NpgsqlDbType.Text);
                    }
                    import.Complete();
                }
            }
            finally
            {
                if (Param.Transaction == null)
                    connection.Dispose();
            }
        }

        private static string Quote(string name) => "\"" + name.Replace("\"", "\"\"") + "\"";
    }

    /// <summary>The first sheet of an XLSX file: after SkipRowCount rows, a header row names the columns, each later row is a row.</summary>
    public class XLSXConverter : Converter
    {
        private static readonly XNamespace Main = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";

        public XLSXConverter(XLSConverterParam param)
            : base(param)
        {
        }

        protected override List<Dictionary<string, string>> Read(FileToSQLItem item)
        {
            using (var zip = ZipFile.OpenRead(item.FilePath))
            {
                var strings = zip.GetEntry("xl/sharedStrings.xml") is ZipArchiveEntry shared
                    ? XDocument.Load(shared.Open()).Root.Elements(Main + "si").Select(si => string.Concat(si.Descendants(Main + "t").Select(t => t.Value))).ToList()
                    : new List<string>();
                var sheet = zip.Entries.Where(e => e.FullName.StartsWith("xl/worksheets/sheet", StringComparison.Ordinal))
                    .OrderBy(e => e.FullName.Length).ThenBy(e => e.FullName, StringComparer.Ordinal).First();
                var cells = XDocument.Load(sheet.Open()).Descendants(Main + "row").Skip(((XLSConverterParam)Param).SkipRowCount)
                    .Select(row => row.Elements(Main + "c").ToDictionary(c => Column((string)c.Attribute("r")), c => Value(c, strings))).ToList();
                if (cells.Count == 0)
                    return new List<Dictionary<string, string>>();
                var header = cells[0].Where(h => !string.IsNullOrWhiteSpace(h.Value)).ToDictionary(h => h.Key, h => h.Value.Trim().ToLowerInvariant());
                return cells.Skip(1).Select(r => header.ToDictionary(h => h.Value, h => r.TryGetValue(h.Key, out var v) ? v : null)).ToList();
            }
        }

        private static string Column(string reference) => new string(reference.TakeWhile(char.IsLetter).ToArray());

        private static string Value(XElement cell, List<string> strings)
        {
            var type = (string)cell.Attribute("t");
            if (type == "inlineStr")
                return string.Concat(cell.Descendants(Main + "t").Select(t => t.Value));
            var value = (string)cell.Element(Main + "v");
            return type == "s" && value != null ? strings[int.Parse(value, CultureInfo.InvariantCulture)] : value;
        }
    }

    /// <summary>An XML file: each child element of its root is a row, whose attributes and child elements are its columns.
    /// With a scheme (SchemePath, a file &lt;scheme&gt;&lt;table element="ZAP" name="schet_zap" /&gt;...&lt;/scheme&gt;) each
    /// element of a listed name, at any depth, is a row of its table, whose attributes and child elements without
    /// elements of their own are its columns; other elements are not loaded.</summary>
    public class XMLConverter : Converter
    {
        public XMLConverter(XMLConverterParam param)
            : base(param)
        {
        }

        protected override List<Dictionary<string, string>> Read(FileToSQLItem item)
        {
            return XDocument.Load(item.FilePath).Root.Elements().Select(row =>
                row.Attributes().Select(a => new KeyValuePair<string, string>(a.Name.LocalName.ToLowerInvariant(), a.Value))
                    .Concat(row.Elements().Select(e => new KeyValuePair<string, string>(e.Name.LocalName.ToLowerInvariant(), e.Value)))
                    .GroupBy(v => v.Key).ToDictionary(g => g.Key, g => g.First().Value)).ToList();
        }

        protected override Dictionary<string, List<Dictionary<string, string>>> Tables(FileToSQLItem item)
        {
            if (string.IsNullOrEmpty(item.SchemePath))
                return base.Tables(item);
            var document = XDocument.Load(item.FilePath);
            return XDocument.Load(item.SchemePath).Root.Elements("table").ToDictionary(t => (string)t.Attribute("name"),
                t => document.Root.DescendantsAndSelf((string)t.Attribute("element")).Select(Row).ToList());
        }

        private static Dictionary<string, string> Row(XElement row)
        {
            return row.Attributes().Select(a => new KeyValuePair<string, string>(a.Name.LocalName.ToLowerInvariant(), a.Value))
                .Concat(row.Elements().Where(e => !e.HasElements).Select(e => new KeyValuePair<string, string>(e.Name.LocalName.ToLowerInvariant(), e.Value)))
                .GroupBy(v => v.Key).ToDictionary(g => g.Key, g => g.First().Value);
        }
    }
}
