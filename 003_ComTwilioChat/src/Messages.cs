// Com.Twilio.Chat binding fragment missing from the shipped 003 files: written for this build from
// its callers (Channel.Messages returns it; 002's TwilioMessenger calls
// SendMessage(Message.Options, CallbackListener<Message>)), in the style of the generated
// Channel.cs / ChatClient.cs. Binds com/twilio/chat/Messages.
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Twilio.Chat {

	/// <summary>
	/// Managed peer over a channel's Java com/twilio/chat/Messages object.
	/// </summary>
	[global::Android.Runtime.Register ("com/twilio/chat/Messages", DoNotGenerateAcw=true)]
	public sealed class Messages : global::Java.Lang.Object {

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/chat/Messages", typeof (Messages));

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

		internal Messages (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Returns as soon as Java accepts the call; the sent message reaches the listener, not the
		/// caller.
		/// </summary>
		[global::Android.Runtime.Register ("sendMessage", "(Lcom/twilio/chat/Message$Options;Lcom/twilio/chat/CallbackListener;)V", "")]
		public unsafe void SendMessage (global::Com.Twilio.Chat.Message.Options options, global::Com.Twilio.Chat.CallbackListener<global::Com.Twilio.Chat.Message> listener)
		{
			const string __id = "sendMessage.(Lcom/twilio/chat/Message$Options;Lcom/twilio/chat/CallbackListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((options == null) ? IntPtr.Zero : ((global::Java.Lang.Object) options).Handle);
				__args [1] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (options);
				GC.KeepAlive (listener);
			}
		}
	}
}
