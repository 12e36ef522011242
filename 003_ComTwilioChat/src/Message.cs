// Com.Twilio.Chat binding fragment missing from the shipped 003 files: written for this build from
// its callers (002's TwilioMessenger reads Author, MessageBody and DateCreated, builds
// Message.InvokeOptions().WithBody(text) and implements IChannelListener.OnMessageUpdated(Message,
// Message.UpdateReason)), in the style of the generated Channel.cs / ChatClient.cs. Binds
// com/twilio/chat/Message with its nested Options and UpdateReason.
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Twilio.Chat {

	/// <summary>
	/// Managed peer over a Java com/twilio/chat/Message. Every member forwards through JNI; the
	/// wrapper holds only the handle.
	/// </summary>
	[global::Android.Runtime.Register ("com/twilio/chat/Message", DoNotGenerateAcw=true)]
	public sealed class Message : global::Java.Lang.Object {

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/chat/Message", typeof (Message));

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

		internal Message (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public unsafe string Author {
			[global::Android.Runtime.Register ("getAuthor", "()Ljava/lang/String;", "GetGetAuthorHandler")]
			get {
				const string __id = "getAuthor.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// The creation date as the Java side formats it; no parsing happens on this side.
		/// </summary>
		public unsafe string DateCreated {
			[global::Android.Runtime.Register ("getDateCreated", "()Ljava/lang/String;", "GetGetDateCreatedHandler")]
			get {
				const string __id = "getDateCreated.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public unsafe string MessageBody {
			[global::Android.Runtime.Register ("getMessageBody", "()Ljava/lang/String;", "GetGetMessageBodyHandler")]
			get {
				const string __id = "getMessageBody.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Java's static options() gets the Invoke prefix because the nested type already takes
		/// the name Options (as Channels.InvokeChannelBuilder does for channelBuilder()).
		/// </summary>
		[global::Android.Runtime.Register ("options", "()Lcom/twilio/chat/Message$Options;", "")]
		public static unsafe global::Com.Twilio.Chat.Message.Options InvokeOptions ()
		{
			const string __id = "options.()Lcom/twilio/chat/Message$Options;";
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Message.Options> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Managed peer for Message$Options, the builder that Messages.SendMessage takes.
		/// </summary>
		[global::Android.Runtime.Register ("com/twilio/chat/Message$Options", DoNotGenerateAcw=true)]
		public sealed class Options : global::Java.Lang.Object {

			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/chat/Message$Options", typeof (Options));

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

			internal Options (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Returns the options Java returns, which lets calls be chained.
			/// </summary>
			[global::Android.Runtime.Register ("withBody", "(Ljava/lang/String;)Lcom/twilio/chat/Message$Options;", "")]
			public unsafe global::Com.Twilio.Chat.Message.Options WithBody (string body)
			{
				const string __id = "withBody.(Ljava/lang/String;)Lcom/twilio/chat/Message$Options;";
				IntPtr native_body = JNIEnv.NewString (body);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_body);
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.Message.Options> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_body);
				}
			}
		}

		/// <summary>
		/// Managed peer for the Java enum Message$UpdateReason, as ChannelListener.onMessageUpdated
		/// passes it; its constants are not bound here, as no caller reads them.
		/// </summary>
		[global::Android.Runtime.Register ("com/twilio/chat/Message$UpdateReason", DoNotGenerateAcw=true)]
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

			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/chat/Message$UpdateReason", typeof (UpdateReason));
		}
	}
}
