using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Android.Content;
using Mobile_Tower_Cell_ID_Info;
using Mono.Data.Sqlite;
using Xunit;

namespace Tests
{
	public class SqliteToolsTests : IDisposable
	{
		/// <summary>
		/// A fresh name under the temp folder for each instance, so tests never share a database.
		/// </summary>
		readonly string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");

		public SqliteToolsTests()
		{
			using (var connection = new SqliteConnection(SqliteTools.ConnectionString(file)))
			{
				connection.Open();
				// The second table's name holds a closing bracket and is quoted with double
				// quotes, to check that such a name still reads back by name and in the name list.
				using (var command = new SqliteCommand("CREATE TABLE plain (v TEXT); CREATE TABLE \"odd]name\" (v TEXT)", connection))
				{
					command.ExecuteNonQuery();
				}
				foreach (var value in new[] { "a", "b" })
				{
					// Two rows go into plain and none into the odd-named table, which is where the
					// counts 2 and 0 below come from.
					using (var command = new SqliteCommand("INSERT INTO plain (v) VALUES (@v)", connection))
					{
						command.Parameters.AddWithValue("@v", value);
						command.ExecuteNonQuery();
					}
				}
			}
		}

		public void Dispose()
		{
			File.Delete(file);
		}

		[Fact]
		public void ReadsTablesByNameOrSelect()
		{
			DataTable table;
			List<string> names;
			int rows = -1;

			Assert.True(SqliteTools.GetTableFromFile(file, "plain", out table));
			Assert.Equal(2, table.Rows.Count);
			Assert.True(SqliteTools.GetTableFromFile(file, "odd]name", out table));
			Assert.Equal(0, table.Rows.Count);
			// The same argument takes either a table name or a full SELECT statement.
			Assert.True(SqliteTools.GetTableFromFile(file, "select v from plain where v = 'b'", out table));
			Assert.Equal("b", table.Rows[0]["v"]);

			Assert.True(SqliteTools.FileAction(file, "plain", t => rows = t.Rows.Count));
			Assert.Equal(2, rows);

			Assert.True(SqliteTools.GetTableNamesFromFile(file, out names));
			// The names are expected in this order, which is not the order the tables were created
			// in.
			Assert.Equal(new[] { "odd]name", "plain" }, names);
		}

		[Theory]
		[InlineData("missing.db", "plain")]
		[InlineData(null, "missing")]
		[InlineData(null, "SELECT * FROM")]
		public void FailsWithANullTable(string fileName, string commandTextOrTableName)
		{
			DataTable table;
			bool called = false;

			Assert.False(SqliteTools.GetTableFromFile(fileName ?? file, commandTextOrTableName, out table));
			Assert.Null(table);
			// On failure the action is never called.
			Assert.False(SqliteTools.FileAction(fileName ?? file, commandTextOrTableName, t => called = true));
			Assert.False(called);
		}

		[Fact]
		public void ADatabaseWithNoTablesHasNoNames()
		{
			List<string> names;
			// Overwriting the file with no bytes leaves a database with no tables, which also
			// counts as failure.
			File.WriteAllBytes(file, new byte[0]);

			Assert.False(SqliteTools.GetTableNamesFromFile(file, out names));
			Assert.False(SqliteTools.GetTableNamesFromFile("missing.db", out names));
			// names is checked only after the missing-file call, which sets it to null.
			Assert.Null(names);
		}
	}

	public class FolderToolsTests : IDisposable
	{
		readonly string app = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
		readonly ContextWrapper context;

		public FolderToolsTests()
		{
			// Two folders named data: one inside the external files directory, one beside it in
			// the app folder.
			Directory.CreateDirectory(Path.Combine(app, "files", "data"));
			Directory.CreateDirectory(Path.Combine(app, "data"));
			context = new ContextWrapper(Path.Combine(app, "files"));
		}

		public void Dispose()
		{
			Directory.Delete(app, true);
		}

		[Fact]
		public void FindsTheFolderBesideTheFilesDirectoryFirst()
		{
			string path;

			// The folder beside the files directory is tried first, and the one inside is reached
			// only when the check rejects the first.
			Assert.True(FolderTools.Find(context, "data", p => true, out path));
			Assert.Equal(Path.Combine(app, "data"), path);

			Assert.True(FolderTools.Find(context, "data", p => p.Contains("files"), out path));
			Assert.Equal(Path.Combine(app, "files", "data"), path);
		}

		[Fact]
		public void FailsWithAnEmptyPath()
		{
			string path;

			Assert.False(FolderTools.Find(context, "data", p => false, out path));
			Assert.Equal(string.Empty, path);
			Assert.False(FolderTools.Find(context, "none", p => true, out path));
			Assert.Equal(string.Empty, path);
			// A check that throws counts as a miss, and every failure sets path to an empty
			// string.
			Assert.False(FolderTools.Find(context, "data", p => { throw new InvalidOperationException(); }, out path));
			Assert.Equal(string.Empty, path);
		}
	}

	public class MessageToolsTests
	{
		static string Shown(Action show)
		{
			var screen = new StringWriter();
			var stdout = Console.Out;
			Console.SetOut(screen);
			try
			{
				show();
			}
			finally
			{
				Console.SetOut(stdout);
			}
			return screen.ToString();
		}

		[Fact]
		public void ShowsDialogsAndToasts()
		{
			var context = new ContextWrapper();

			// The title is set before ShowInfo, and the dialog prints it in brackets, then the
			// message, then the OK button; removing carriage returns lets the comparison hold with
			// either line ending.
			MessageTools.SetTitle("Cells");
			Assert.Equal("[Cells]\nTwo tables\n[OK]\n", Shown(() => MessageTools.ShowInfo(context, "Two tables")).Replace("\r", ""));
			Assert.Contains("short text", Shown(() => MessageTools.ShowToastShort(context, "short text")));
			Assert.Contains("long text", Shown(() => MessageTools.ShowToastLong(context, "long text")));
		}
	}
}
