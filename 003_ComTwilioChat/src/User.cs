// Com.Twilio.Chat binding fragment missing from the shipped 003 files: written for this build from
// its callers (the UserSubscribed, UserUnsubscribed and UserUpdated events of ChatClient.cs,
// through IChatClientListener), in the style of the generated Channel.cs / ChatClient.cs. Binds
// com/twilio/chat/User with its nested UpdateReason; only the peer plumbing, as no caller uses a
// member of it.
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Twilio.Chat {

	/// <summary>
	/// Managed peer over a Java com/twilio/chat/User that the client listener's user callbacks
	/// carry.
	/// </summary>
	[global::Android.Runtime.Register ("com/twilio/chat/User", DoNotGenerateAcw=true)]
	public sealed class User : global::Java.Lang.Object {

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/chat/User", typeof (User));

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

		internal User (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Managed peer for the Java enum User$UpdateReason, as ChatClientListener.onUserUpdated
		/// passes it; its constants are not bound here.
		/// </summary>
		[global::Android.Runtime.Register ("com/twilio/chat/User$UpdateReason", DoNotGenerateAcw=true)]
		public sealed class UpdateReason : global::Java.Lang.Enum {

			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get {
					return _members;
				}
			}

			protected override IntPtr ThresholdClass {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			protected override global::System.Type ThresholdType {
				get {
					return _members.ManagedPeerType;
				}
			}

			internal UpdateReason (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/chat/User$UpdateReason", typeof (UpdateReason));
		}
	}
}
