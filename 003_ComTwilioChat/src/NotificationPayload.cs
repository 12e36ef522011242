// Com.Twilio.Chat binding fragment missing from the shipped 003 files: written for this build from
// its callers (ChatClient.HandleNotification), in the style of the generated Channel.cs /
// ChatClient.cs. Binds com/twilio/chat/NotificationPayload; only the peer plumbing, as no caller
// uses a member of it.
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Twilio.Chat {

	/// <summary>
	/// Managed peer over the com/twilio/chat/NotificationPayload that ChatClient.HandleNotification
	/// passes to Java.
	/// </summary>
	[global::Android.Runtime.Register ("com/twilio/chat/NotificationPayload", DoNotGenerateAcw=true)]
	public sealed class NotificationPayload : global::Java.Lang.Object {

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/chat/NotificationPayload", typeof (NotificationPayload));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal NotificationPayload (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
