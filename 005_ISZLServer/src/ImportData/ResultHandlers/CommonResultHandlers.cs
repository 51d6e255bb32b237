/*
 * Reads the result sets returned by a loading stored procedure and turns them into file jobs in
 * the process output. SaveFilesResultHandler and SingleXmlResultHandler share the "ReaderWasRead"
 * flag in ProcessOutput. A handler that sees the flag set works on the current row instead of
 * calling Read again. SqlSaveFilesScheme parses a save-files header row and, for MultipleXML, the
 * job rows after it. Results go out under the keys "SaveFilesScheme" and "SingleXmlFlkJob", which
 * Loader.LoadToDb reads.
 */
using System;
using PriteTra.Processes;
using System.Data;
using PriteTra.Common;
using ISZL.Processes;
using VCLib.Common;
using ISZL.Server.ImportData.SaveFileJobs;
using VCLib.Common.Logging;
using static PriteTra.Processes.ExecStoredProcedureProcess;
using static ISZL.Server.ImportData.SaveFileJobs.XmlSaveFileJob;
using System.Collections.Generic;

namespace ISZL.Server.ImportData.ResultHandlers
{
    public static class CommonResultHandlers
	{
		#region (IsImportData) Обработка Единой xml-таблицы
		/// <summary>
		/// Builds an FLK file job from the current row when IsSingleXmlFlk is true. A row without
		/// that column throws.
		/// </summary>
		public static Next SingleXmlResultHandler(Process p, ProcessOutput po, IDataReader reader)
		{
			//Тут разбираем Single - таблицу, 
			if ((po["ReaderWasRead"] as bool?).GetValueOrDefault() || reader.Read())
			{
				po["ReaderWasRead"] = true;
				if (reader.HasColumn("IsSingleXmlFlk"))
				{
					if (reader["IsSingleXmlFlk"] is bool isSingleXmlFlk && isSingleXmlFlk)
					{
						XmlSaveFileJob xmlSaveFileJob = new XmlSaveFileJob(reader);
						po["SingleXmlFlkJob"] = xmlSaveFileJob;
						// Reset so the next handler calls Read itself after this row has been
						// consumed.
						po["ReaderWasRead"] = false; //== чтобы все ошибки в Reader вычитать
					}
				}
				else
				{
					throw new Exception("Хранимая процедура не поддерживает обработку с помощью SingleXmlResultHandler");
				}
			}
			return Next.ReaderNextResult;
		}
		#endregion
		#region (IsImportData) Обработка по папам
		/// <summary>
		/// Stores a SqlSaveFilesScheme when the row has every required column and is flagged as a
		/// save-files scheme. Otherwise it leaves the row for the next handler.
		/// </summary>
		public static Next SaveFilesResultHandler(Process p, ProcessOutput po, IDataReader reader)
        {            
			SqlSaveFilesScheme sqlSaveFilesScheme = null;
			if ((po["ReaderWasRead"] as bool?).GetValueOrDefault() || reader.Read())
			{
				if (SqlSaveFilesScheme.ReaderHasRequriedColumns(reader))
				{
					sqlSaveFilesScheme = new SqlSaveFilesScheme(reader);
					if (sqlSaveFilesScheme.IsSaveFilesScheme)
					{
						po["SaveFilesScheme"] = sqlSaveFilesScheme;
						po["ReaderWasRead"] = false; //== чтобы все ошибки в Reader вычитать
					}
					else
					{
						// The row was read but not used, so the flag tells the next handler to use
						// it as is.
						po["ReaderWasRead"] = true; //== чтобы все ошибки в Reader НЕ вычитать, пусть это сделают другие обработчики ResultHandlers
					}
				}
                else
                {
					TraceWrapper.WriteLine("Хранимая процедура не вернула SaveFilesScheme или произошла ошибка при чтении. Сохранение файлов будет выполнено другими ResultHandler."
						, nameof(SaveFilesResultHandler), LogLevel.Trace);
					po["ReaderWasRead"] = true;
				}
			}
			return Next.ReaderNextResult;
		}

        /// <summary>
        /// Case-insensitive scan of the reader's column names. Returns false for a reader with no
        /// columns.
        /// </summary>
        public static bool HasColumn(this IDataReader reader, string columnName)
        {
            for (int i = 0; i < reader.FieldCount; i++)
            {
                if (reader.GetName(i).Equals(columnName, StringComparison.InvariantCultureIgnoreCase))
                    return true;
            }
            return false;
        }
        #endregion
    }
    public class SqlSaveFilesScheme
    {
        public List<SaveFileJob> SaveFileJobList = new List<SaveFileJob>();
        public SqlSaveFilesScheme(IDataReader reader)
        {
            // Only an int value of 1 counts. A null or non-int value gives false.
            IsSaveFilesScheme = (reader["IsSaveFilesScheme"] as int?).GetValueOrDefault() == 1;
            SaveJobsCount = (reader["SaveJobsCount"] as int?).GetValueOrDefault();
            // A null Scheme falls back to Custom. An unknown name makes Enum.Parse throw.
            this.SaveScheme = (SaveScheme)Enum.Parse(typeof(SaveScheme), reader["Scheme"] as string ?? $"{SaveScheme.Custom}");
            switch (this.SaveScheme)
            {

                case SaveScheme.MultipleXML:
                    {
						// Reads up to SaveJobsCount further rows, stopping early if rows run out.
						// For example, a count of 3 with 2 rows left yields 2 jobs.
						for(int i = 0; i < SaveJobsCount && reader.Read(); i++)                        
						{
							var saveFileJob = new XmlSaveFileJob(reader);
                            SaveFileJobList.Add(saveFileJob);
						}
                    }
                    break;
                case ResultHandlers.SaveScheme.Custom: 
					break;
				// Any scheme other than MultipleXML or Custom throws NotImplementedException.
				default:
					throw new NotImplementedException();                    
            }
        }
		public bool IsSaveFilesScheme { get; private set; }
		public int SaveJobsCount { get; private set; }
		public SaveScheme SaveScheme { get; private set; }
		/// <summary>
		/// check result dataset contains required columns to determine SaveScheme likes: Custom, ...
		/// </summary>
		/// <param name="reader"></param>
		/// <returns></returns>
        public static bool ReaderHasRequriedColumns(IDataReader reader)
        {
            // All nine columns must be present, matched without regard to letter case; one missing
            // column returns false.
            string[] colNames = new string[] { "IsSaveFilesScheme", "SaveJobsCount", "Scheme", "IsSingleXmlFlk", "Filename", "Content", "CodePage", "TargetDirectory", "ErrorDescrXPath" };
            foreach (var col in colNames)
            {
                bool colFound = false;
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    if(String.Equals(reader.GetName(i), col, StringComparison.InvariantCultureIgnoreCase))
                    {
                        colFound = true; break;
                    }
                }                
                if(!colFound) return false;
            }
            return true;
        }
    }
}
