// Stand-in for the platform (not in the repository): converters that load files (spreadsheets, XML) into SQL
// tables by bulk load, inside a database transaction. They need the database (PostgreSQL): Start fails here.
using System;
using System.Collections.Generic;
using System.Data;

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

        /// <summary>Loads every file of the settings into its table.</summary>
        public virtual void Start()
        {
            throw new NotSupportedException(GetType().Name + " loads into SQL tables and needs PostgreSQL; the stand-in platform has no database.");
        }
    }

    public class XLSXConverter : Converter
    {
        public XLSXConverter(XLSConverterParam param)
            : base(param)
        {
        }
    }

    public class XMLConverter : Converter
    {
        public XMLConverter(XMLConverterParam param)
            : base(param)
        {
        }
    }
}
