// Com.Twilio.Chat binding fragment missing from the shipped 003 files: written for this build from
// its callers (Channels.GetMembersByIdentity lists it; 002's TwilioMessenger reads Identity and
// implements IChannelListener.OnMemberUpdated(Member, Member.UpdateReason)), in the style of the
// generated Channel.cs / ChatClient.cs. Binds com/twilio/chat/Member with its nested UpdateReason.
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Twilio.Chat {

	/// <summary>
	/// Managed peer over a Java com/twilio/chat/Member, one member of a channel.
	/// </summary>
	[global::Android.Runtime.Register ("com/twilio/chat/Member", DoNotGenerateAcw=true)]
	public sealed class Member : global::Java.Lang.Object {

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/chat/Member", typeof (Member));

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

		internal Member (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public unsafe string Identity {
			[global::Android.Runtime.Register ("getIdentity", "()Ljava/lang/String;", "GetGetIdentityHandler")]
			get {
				const string __id = "getIdentity.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Managed peer for the Java enum Member$UpdateReason, as ChannelListener.onMemberUpdated
		/// passes it; its constants are not bound here, as no caller reads them.
		/// </summary>
		[global::Android.Runtime.Register ("com/twilio/chat/Member$UpdateReason", DoNotGenerateAcw=true)]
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

			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/chat/Member$UpdateReason", typeof (UpdateReason));
		}
	}
}
