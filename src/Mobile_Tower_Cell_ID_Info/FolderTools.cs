/*
 * Searches the app's external files directories for a folder with the given name that the
 * predicate accepts, and returns that folder's full path.
 */
using System;
using System.IO;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Lang;

using String = System.String;

namespace Mobile_Tower_Cell_ID_Info
{
	public static class FolderTools
	{
		public static bool Find(ContextWrapper context, string folderName, Predicate<string> predicate, out string path)
		{
			try
			{
				var externalPathList = context.GetExternalFilesDirs(null);
				foreach (var filePath in externalPathList)
				{
					string externalPath = filePath.AbsolutePath;
					string externalPathParent = Path.GetDirectoryName(externalPath);

					path = Path.Combine(externalPathParent, folderName);

					// The parent of each directory is checked before the directory itself; the
					// first match wins.
					if (Directory.Exists(path) && predicate(path))
						return true;

					path = Path.Combine(externalPath, folderName);

					if (Directory.Exists(path) && predicate(path))
						return true;
				}
			}
			catch
			{

			}

			// Reached when nothing matched or when an exception was swallowed above.
			path = string.Empty;
			return false;
		}
	}
}
