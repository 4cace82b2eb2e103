/*
 * Reads SQLite data into DataTable objects through Mono.Data.Sqlite, returning false instead of
 * throwing when the file is missing or a query fails. GetTableFromFile opens a connection for one
 * query and passes it to GetTableFromConnection. FileAction and GetTableNamesFromFile build on
 * GetTableFromFile and dispose the table afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Data;

using Mono.Data.Sqlite;

using String = System.String;

namespace Mobile_Tower_Cell_ID_Info
{
	public static class SqliteTools
	{
		public static string ConnectionString(string fileName)
		{
			var sb = new SqliteConnectionStringBuilder();

			sb.DataSource = fileName;
			// Switching off synchronous writes and the journal trades crash safety for speed.
			sb.SyncMode = SynchronizationModes.Off;
			sb.JournalMode = SQLiteJournalModeEnum.Off;

			return sb.ToString();
		}

		public static bool GetTableFromFile(string fileName, string commandTextOrTableName, out DataTable dataTable)
		{
			if (File.Exists(fileName))
			{
				using (var connection = new SqliteConnection(ConnectionString(fileName)))
				{
					connection.Open();
					return GetTableFromConnection(connection, commandTextOrTableName, out dataTable);
				}
			}

			dataTable = null;
			return false;
		}

		public static bool GetTableFromConnection(SqliteConnection connection, string commandTextOrTableName, out DataTable dataTable)
		{
			// Any text that does not contain SELECT, in any case, is taken as a table name. A
			// table name that does contain "select" is therefore run as SQL exactly as given.
			if (commandTextOrTableName.IndexOf("SELECT", StringComparison.OrdinalIgnoreCase) == -1)
			{
				// Wraps a table name in double quotes, doubling any '"' so the name stays one
				// identifier.
				commandTextOrTableName = "SELECT * FROM \"" + commandTextOrTableName.Replace("\"", "\"\"") + "\"";
			}

			try
			{
				dataTable = new DataTable();

				using (var command = new SqliteCommand(commandTextOrTableName, connection))
				{
					dataTable.Load(command.ExecuteReader());
				}

				return true;
			}
			catch
			{
			}

			dataTable = null;
			return false;
		}

		public static bool FileAction(string fileName, string commandTextOrTableName, Action<DataTable> action)
		{
			DataTable table;

			if (GetTableFromFile(fileName, commandTextOrTableName, out table))
			{
				using (table)
				{
					// Exceptions thrown by the action are not caught, but the table is still
					// disposed.
					action(table);
				}
				return true;
			}

			return false;
		}

		public static bool GetTableNamesFromFile(string fileName, out List<string> tableNames)
		{
			DataTable table;

			if (GetTableFromFile(fileName, "SELECT name FROM sqlite_master WHERE type='table' ORDER BY name", out table))
			{
				using (table)
				{
					return GetTableNamesAux(table, out tableNames);
				}
			}

			tableNames = null;
			return false;
		}

		static bool GetTableNamesAux(DataTable table, out List<string> tableNames)
		{
			tableNames = new List<string>(table.Rows.Count);
			DataColumn col = table.Columns["name"];
			for (int i = 0; i < table.Rows.Count; i++)
			{
				tableNames.Add((string)table.Rows[i][col]);
			}

			// A database with no tables yields false, with an empty, non-null list.
			return tableNames.Count != 0;
		}
	}
}
