// Com.Twilio.Chat binding fragment missing from the shipped 003 files: written for this build from
// its callers (Channels.GetPublicChannelsList and GetUserChannelsList take a
// CallbackListener<Paginator<ChannelDescriptor>>), in the style of the generated Channel.cs /
// ChatClient.cs. Binds com/twilio/chat/Paginator; only the peer plumbing, as no caller uses a
// member of it.
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Twilio.Chat {

	/// <summary>
	/// Managed peer over a com/twilio/chat/Paginator page; T is erased on the Java side.
	/// </summary>
	[global::Android.Runtime.Register ("com/twilio/chat/Paginator", DoNotGenerateAcw=true)]
	public sealed class Paginator<T> : global::Java.Lang.Object {

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/chat/Paginator", typeof (Paginator<T>));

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

		internal Paginator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
