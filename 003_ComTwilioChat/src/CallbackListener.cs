// Com.Twilio.Chat binding fragment missing from the shipped 003 files: written for this build from
// its callers, in the style of the generated Channel.cs / ChatClient.cs. Binds the abstract Java
// class com/twilio/chat/CallbackListener twice: CallbackListener<T> is the hand-edited generic form
// that Channels.cs, ChatClient.cs, Channel.cs, ChannelDescriptor.cs and 002's listeners use
// (abstract OnSuccess(T), parameterless constructor, Handle); CallbackListener is the generator's
// erased form that ChannelBuilder.Build still takes.
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Twilio.Chat {

	/// <summary>
	/// Delivers the result of an asynchronous operation. Java erases T, so the callback arrives as
	/// a java.lang.Object and is converted to T before OnSuccess runs.
	/// </summary>
	[global::Android.Runtime.Register ("com/twilio/chat/CallbackListener", DoNotGenerateAcw=true)]
	public abstract class CallbackListener<T> : global::Java.Lang.Object {

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/chat/CallbackListener", typeof (CallbackListener<T>));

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

		protected CallbackListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe CallbackListener () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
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

		static Delegate cb_onSuccess_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetOnSuccess_Ljava_lang_Object_Handler ()
		{
			if (cb_onSuccess_Ljava_lang_Object_ == null)
				cb_onSuccess_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnSuccess_Ljava_lang_Object_);
			return cb_onSuccess_Ljava_lang_Object_;
		}

		static void n_OnSuccess_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_result)
		{
			global::Com.Twilio.Chat.CallbackListener<T> __this = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.CallbackListener<T>> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The result is borrowed from the Java caller; JavaConvert maps a boxed java.lang.Long to
			// long and any other Java object to its managed peer.
			T result = global::Java.Interop.JavaConvert.FromJniHandle<T> (native_result, JniHandleOwnership.DoNotTransfer);
			__this.OnSuccess (result);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("onSuccess", "(Ljava/lang/Object;)V", "GetOnSuccess_Ljava_lang_Object_Handler")]
		public abstract void OnSuccess (T result);
	}

	/// <summary>
	/// The erased form the generator emits for the same Java class; the result arrives as the
	/// Java object itself.
	/// </summary>
	[global::Android.Runtime.Register ("com/twilio/chat/CallbackListener", DoNotGenerateAcw=true)]
	public abstract class CallbackListener : global::Java.Lang.Object {

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/chat/CallbackListener", typeof (CallbackListener));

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

		protected CallbackListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe CallbackListener () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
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

		static Delegate cb_onSuccess_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetOnSuccess_Ljava_lang_Object_Handler ()
		{
			if (cb_onSuccess_Ljava_lang_Object_ == null)
				cb_onSuccess_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnSuccess_Ljava_lang_Object_);
			return cb_onSuccess_Ljava_lang_Object_;
		}

		static void n_OnSuccess_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_result)
		{
			global::Com.Twilio.Chat.CallbackListener __this = global::Java.Lang.Object.GetObject<global::Com.Twilio.Chat.CallbackListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object result = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_result, JniHandleOwnership.DoNotTransfer);
			__this.OnSuccess (result);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("onSuccess", "(Ljava/lang/Object;)V", "GetOnSuccess_Ljava_lang_Object_Handler")]
		public abstract void OnSuccess (global::Java.Lang.Object result);
	}
}
