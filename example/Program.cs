using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

using Android.Content;
using CDRLib.Shared;
using Mobile_Tower_Cell_ID_Info;

namespace Example
{
	/// <summary>
	/// Plays the caller's part, and the Android host's through the stand-in: finds a folder that
	/// holds a *.db file, lists that file's tables with their row counts and names each network
	/// code's circle and operator.
	/// </summary>
	static class Program
	{
		static int Main(string[] args)
		{
			if (args.Length < 2)
			{
				Console.Error.WriteLine("usage: EXTERNAL_FILES_DIR FOLDER_NAME [NETWORK_CODE ...]");
				return 2;
			}

			var context = new ContextWrapper(args[0]);
			string folder;
			if (!FolderTools.Find(context, args[1], path => Directory.GetFiles(path, "*.db").Length != 0, out folder))
			{
				MessageTools.ShowToastLong(context, "No folder " + args[1] + " with a .db file");
				return 1;
			}

			var message = new StringBuilder();
			string file = Directory.GetFiles(folder, "*.db")[0];
			List<string> tableNames;
			if (SqliteTools.GetTableNamesFromFile(file, out tableNames))
			{
				foreach (var name in tableNames)
					SqliteTools.FileAction(file, name, table => message.AppendLine(name + ": " + table.Rows.Count + " rows"));
			}

			for (int i = 2; i < args.Length; i++)
			{
				Network network;
				if (Network.TryParse(args[i], out network) || Network.TryParseEx(args[i], out network))
					message.AppendLine(args[i] + ": " + CircleOperator.Get(network.Circle, network.Operator));
				else
					message.AppendLine(args[i] + ": unknown network");
			}

			MessageTools.ShowInfo(context, message.ToString().TrimEnd());
			return 0;
		}
	}
}
