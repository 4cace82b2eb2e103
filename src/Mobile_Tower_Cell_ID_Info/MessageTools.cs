/*
 * Shows alert dialogs and toasts. Every dialog takes its title from one static field, and SetTitle
 * replaces it for all dialogs shown after the call.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Mobile_Tower_Cell_ID_Info
{
	public static class MessageTools
	{
		static string title = "SDR Offline Tool";

		public static void SetTitle(string title)
		{
			MessageTools.title = title;
		}

		public static void ShowInfo(Context context, string message)
		{
			// The OK button's handler does nothing, so pressing it only dismisses the dialog.
			using (var alert = new AlertDialog.Builder(context).SetTitle(title).SetMessage(message)
				.SetNeutralButton("OK", new EventHandler<DialogClickEventArgs>((sender, e) => { })))
			{
				using (var dialog = alert.Create())
				{
					dialog.Show();
				}
			}
		}

		public static void ShowToastShort(Context context, string text)
		{
			Toast.MakeText(context, text, ToastLength.Short).Show();
		}

		public static void ShowToastLong(Context context, string text)
		{
			Toast.MakeText(context, text, ToastLength.Long).Show();
		}
	}
}
