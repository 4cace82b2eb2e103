// A plain stand-in for the Android host (Xamarin.Android's Mono.Android), which can't run here.
// It holds only what the helpers in src/Mobile_Tower_Cell_ID_Info call: the app's external files
// directories are folders of this machine, and standard output is the screen that dialogs and
// toasts are shown on.
using System;
using System.IO;

namespace Java.Lang
{
	/// <summary>
	/// Base of the host's types; there is no native peer to release, so Dispose does nothing.
	/// </summary>
	public class Object : IDisposable
	{
		public void Dispose()
		{
		}
	}
}

namespace Java.IO
{
	public class File : Java.Lang.Object
	{
		readonly string path;

		/// <summary>
		/// Like the host's files, a path keeps no trailing separator.
		/// </summary>
		public File(string path)
		{
			this.path = path.Length > 1 ? path.TrimEnd(Path.DirectorySeparatorChar) : path;
		}

		public string AbsolutePath
		{
			get { return Path.GetFullPath(path); }
		}
	}
}

namespace Android.Content
{
	public abstract class Context : Java.Lang.Object
	{
	}

	public class ContextWrapper : Context
	{
		readonly string[] externalFilesDirs;

		/// <summary>
		/// The app's external files directories are given here, as folders of this machine.
		/// </summary>
		public ContextWrapper(params string[] externalFilesDirs)
		{
			this.externalFilesDirs = externalFilesDirs;
		}

		/// <summary>
		/// A null type gives the directories themselves, any other their subfolder of that name.
		/// </summary>
		public Java.IO.File[] GetExternalFilesDirs(string type)
		{
			return Array.ConvertAll(externalFilesDirs, dir => new Java.IO.File(type == null ? dir : Path.Combine(dir, type)));
		}
	}

	public class DialogClickEventArgs : EventArgs
	{
	}
}

namespace Android.App
{
	using Android.Content;

	public class AlertDialog : Java.Lang.Object
	{
		readonly string title, message, neutralButton;

		AlertDialog(string title, string message, string neutralButton)
		{
			this.title = title;
			this.message = message;
			this.neutralButton = neutralButton;
		}

		public void Show()
		{
			Console.WriteLine("[" + title + "]");
			Console.WriteLine(message);
			Console.WriteLine("[" + neutralButton + "]");
		}

		public class Builder : Java.Lang.Object
		{
			string title, message, neutralButton;

			public Builder(Context context)
			{
			}

			public Builder SetTitle(string title)
			{
				this.title = title;
				return this;
			}

			public Builder SetMessage(string message)
			{
				this.message = message;
				return this;
			}

			/// <summary>
			/// Standard output can't be clicked, so the handler is never called.
			/// </summary>
			public Builder SetNeutralButton(string text, EventHandler<DialogClickEventArgs> handler)
			{
				this.neutralButton = text;
				return this;
			}

			public AlertDialog Create()
			{
				return new AlertDialog(title, message, neutralButton);
			}
		}
	}
}

namespace Android.Widget
{
	using Android.Content;

	public enum ToastLength
	{
		Short,
		Long
	}

	public class Toast : Java.Lang.Object
	{
		readonly string text;

		Toast(string text)
		{
			this.text = text;
		}

		public static Toast MakeText(Context context, string text, ToastLength duration)
		{
			return new Toast(text);
		}

		public void Show()
		{
			Console.WriteLine(text);
		}
	}
}

// The helpers import these namespaces and call nothing in them; one empty type each lets those
// using lines stand.
namespace Android.OS
{
	class Bundle
	{
	}
}

namespace Android.Runtime
{
	class JNIEnv
	{
	}
}

namespace Android.Views
{
	class View
	{
	}
}
