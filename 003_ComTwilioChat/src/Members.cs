// Com.Twilio.Chat binding fragment missing from the shipped 003 files: written for this build from
// its callers (Channel.Members), in the style of the generated Channel.cs / ChatClient.cs. Binds
// com/twilio/chat/Members; only the peer plumbing, as no caller uses a member of it.
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Twilio.Chat {

	/// <summary>
	/// Managed peer over a channel's com/twilio/chat/Members object, as Channel.Members returns it.
	/// </summary>
	[global::Android.Runtime.Register ("com/twilio/chat/Members", DoNotGenerateAcw=true)]
	public sealed class Members : global::Java.Lang.Object {

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/chat/Members", typeof (Members));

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

		internal Members (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
