/*
 * Runs one of three stored procedures on demand, each in its own transaction, and returns the
 * first column of the first returned row as the process result. GetProcessKeys appends the three
 * process names to the base handler's list, and Prepare matches process.Name against those same
 * literal strings, so a name added in one place needs a matching branch in the other. Each branch
 * sets a status, opens a connection, starts a transaction, runs its procedure with the configured
 * long timeout, reads at most one value, commits, and stores the string in processOutput under the
 * process.
 */
using System.Collections.Generic;
using System.Data;
using PriteTra.Common;
using PriteTra.Parsing;
using PriteTra.Server;
using VCLib.Common;

namespace ISZL.Server
{
	class DispListProcessHandler : BaseHandler
	{
		public override List<ProcessKey> GetProcessKeys()
		{
			// Starts from the base list so keys registered higher up stay in effect; each appended
			// name must equal exactly the string Prepare compares against.
			List<ProcessKey> result = base.GetProcessKeys();
			result.Add(new ProcessKey(@"DispListCreateProcess"));
			result.Add(new ProcessKey(@"DispListUpdateProcess"));
			result.Add(new ProcessKey(@"DispFactLinkProcess"));
			return result;
		}
		/// <summary>
		/// A process whose name matches none of the three branches falls through untouched and gets
		/// no output entry.
		/// </summary>
		public override void Prepare(Process process, ProcessOutput processOutput)
		{
			if (process.Name == @"DispListCreateProcess")
			{
				process.SetProcesStatus(0, @"Формирование списков по диспансеризации...");
				string result = string.Empty;
				using (IDbConnection connection = Parser.Current.GetOpenedConnectionByName())
				{
					using (IDbTransaction transaction = connection.BeginTransaction())
					{
						using (IDbCommand command = Parser.Current.GetCommand())
						{
							command.CommandText = @"sp_CreateDispDirectList";
							command.Connection = connection;
							command.Transaction = transaction;
							command.CommandType = CommandType.StoredProcedure;
							// The configured long timeout replaces the command's default limit for
							// each of these procedures.
							command.CommandTimeout = Configuration.LongCommandTimeout;
							using (IDataReader reader = command.ExecuteReader())
							{
								// Only the first row's first column is read; with no rows, result
								// stays an empty string, and a database null also becomes an empty
								// string through DBNull.ToString.
								if (reader.Read())
								{
									result = reader.GetValue(0).ToString();
								}
							}
						}
						// Commit is reached only after the reader is disposed; if ExecuteReader or
						// Read throws, the transaction is disposed without Commit, so the
						// procedure's work is not committed.
						transaction.Commit();
					}
				}
				// The output is keyed by the process object itself, and it is written even when no
				// value was read.
				processOutput[process] = result;
			}
			else if (process.Name == @"DispListUpdateProcess")
			{
				// Same steps as the create branch; only the status text and the procedure name
				// differ.
				process.SetProcesStatus(0, @"Обновление списков по диспансеризации...");
				string result = string.Empty;
				using (IDbConnection connection = Parser.Current.GetOpenedConnectionByName())
				{
					using (IDbTransaction transaction = connection.BeginTransaction())
					{
						using (IDbCommand command = Parser.Current.GetCommand())
						{
							command.CommandText = @"sp_UpdateDispDirectList";
							command.Connection = connection;
							command.Transaction = transaction;
							command.CommandType = CommandType.StoredProcedure;
							command.CommandTimeout = Configuration.LongCommandTimeout;
							using (IDataReader reader = command.ExecuteReader())
							{
								if (reader.Read())
								{
									result = reader.GetValue(0).ToString();
								}
							}
						}
						transaction.Commit();
					}
				}
				processOutput[process] = result;
			}
			else if (process.Name == @"DispFactLinkProcess")
			{
				// Same steps again, this time running sp_DispFactLink.
				process.SetProcesStatus(0, @"Закрытие случаев по диспансеризации...");
				string result = string.Empty;
				using (IDbConnection connection = Parser.Current.GetOpenedConnectionByName())
				{
					using (IDbTransaction transaction = connection.BeginTransaction())
					{
						using (IDbCommand command = Parser.Current.GetCommand())
						{
							command.CommandText = @"sp_DispFactLink";
							command.Connection = connection;
							command.Transaction = transaction;
							command.CommandType = CommandType.StoredProcedure;
							command.CommandTimeout = Configuration.LongCommandTimeout;
							using (IDataReader reader = command.ExecuteReader())
							{
								if (reader.Read())
								{
									result = reader.GetValue(0).ToString();
								}
							}
						}
						transaction.Commit();
					}
				}
				processOutput[process] = result;
			}
		}
	}
}
