// Com.Twilio.Chat binding fragment missing from the shipped 003 files: written for this build from
// its callers (ChatClient.Users), in the style of the generated Channel.cs / ChatClient.cs. Binds
// com/twilio/chat/Users; only the peer plumbing, as no caller uses a member of it.
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Twilio.Chat {

	/// <summary>
	/// Managed peer over the client's com/twilio/chat/Users object, as ChatClient.Users returns it.
	/// </summary>
	[global::Android.Runtime.Register ("com/twilio/chat/Users", DoNotGenerateAcw=true)]
	public sealed class Users : global::Java.Lang.Object {

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/chat/Users", typeof (Users));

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

		internal Users (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
