/*
 * Adapts the Java init listener to optional managed delegates: OnInitialized and OnError call
 * InitializedHandler or ErrorHandler, and do nothing when that handler is null.
 */
using System;
using Java.Interop;
using Java.Lang;

using Android.Runtime;

namespace Twilio.IPMessaging
{
	public class InitListener : Java.Lang.Object, IConstantsInitListener
	{
		public Action InitializedHandler { get; set; }
		public Action<Java.Lang.Exception> ErrorHandler { get; set; }

		public void OnError (Java.Lang.Exception error)
		{
			if (ErrorHandler != null) {
				ErrorHandler.Invoke (error);
			}
		}

		public void OnInitialized ()
		{
			if (InitializedHandler != null) {
				InitializedHandler.Invoke ();
			}
		}
	}
}
