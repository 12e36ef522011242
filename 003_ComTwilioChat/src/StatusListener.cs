// Com.Twilio.Chat binding fragment missing from the shipped 003 files: written for this build from
// its callers (Channel.cs and ChatClient.cs take it; 002's TwilioMessenger subclasses it and
// overrides OnSuccess), in the style of the generated Channel.cs / ChatClient.cs. Binds the abstract
// Java class com/twilio/chat/StatusListener.
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Twilio.Chat {

	/// <summary>
	/// Reports the end of an operation that returns no value. Managed code subclasses it and
	/// overrides OnSuccess; Java calls back through n_OnSuccess.
	/// </summary>
	[global::Android.Runtime.Register ("com/twilio/chat/StatusListener", DoNotGenerateAcw=true)]
	public abstract class StatusListener : global::Java.Lang.Object {

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/chat/StatusListener", typeof (StatusListener));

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

		protected StatusListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates the Java peer for this listener. The runtime type is passed, so a managed
		/// subclass gets a Java instance of its own registered type.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe StatusListener () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference __result = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		static Delegate cb_onSuccess;
#pragma warning disable 0169
		static Delegate GetOnSuccessHandler ()
		{
			if (cb_onSuccess == null)
				cb_onSuccess = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnSuccess);
			return cb_onSuccess;
		}

		static void n_OnSuccess (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Twilio.Chat.StatusListener __this = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.StatusListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnSuccess ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("onSuccess", "()V", "GetOnSuccessHandler")]
		public abstract void OnSuccess ();
	}
}
