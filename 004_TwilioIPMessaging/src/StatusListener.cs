/*
 * Runs the optional SuccessHandler or ErrorHandler when the status callbacks fire; OnError
 * discards its IErrorInfo, so ErrorHandler receives no error details.
 */
using System;

namespace Twilio.IPMessaging
{
	public class StatusListener : ConstantsStatusListener
	{
		public Action SuccessHandler { get; set; }
		public Action ErrorHandler { get; set; }

		public override void OnError (IErrorInfo errInfo)
		{
			if (ErrorHandler != null) {
				ErrorHandler.Invoke ();
			}
		}

		public override void OnSuccess ()
		{
			if (SuccessHandler != null) {
				SuccessHandler.Invoke ();
			}
		}
	}
}
