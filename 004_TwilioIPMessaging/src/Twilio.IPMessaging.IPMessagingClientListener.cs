/*
 * Carries IPMessagingClientListener callbacks across the boundary between Java and managed code.
 * Seven EventArgs classes each hold one callback argument, which the constructor sets and P0
 * exposes read-only. The invoker wraps a Java object that implements
 * com/twilio/ipmessaging/IPMessagingClientListener. Its outbound methods resolve and cache the JNI
 * method ID on first use and then call the Java method on Handle. Each n_ method receives a call
 * from Java, recovers the managed listener and its argument, and forwards both to the interface
 * method of the same name. The constructor checks the handle's type and keeps a global reference
 * to the object's class for method lookups until Dispose releases it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Twilio.IPMessaging {
	/// <summary>
	/// Holds the string given to OnAttributesChange.
	/// </summary>
	public class MessagingClientAttributesChangeEventArgs : global::System.EventArgs {
		/// <summary>
		/// Stored as passed, so a null string stays null.
		/// </summary>
		private string p0;

		public MessagingClientAttributesChangeEventArgs (string p0)
		{
			this.p0 = p0;
		}

		public string P0 {
			get { return p0; }
		}
	}

	/// <summary>
	/// Holds the channel given to OnChannelAdd.
	/// </summary>
	public class ChannelAddEventArgs : global::System.EventArgs {
		private global::Twilio.IPMessaging.IChannel p0;

		public ChannelAddEventArgs (global::Twilio.IPMessaging.IChannel p0)
		{
			this.p0 = p0;
		}

		public global::Twilio.IPMessaging.IChannel P0 {
			get { return p0; }
		}
	}

	/// <summary>
	/// Holds the channel given to OnChannelChange.
	/// </summary>
	public class ChannelChangeEventArgs : global::System.EventArgs {
		private global::Twilio.IPMessaging.IChannel p0;

		public ChannelChangeEventArgs (global::Twilio.IPMessaging.IChannel p0)
		{
			this.p0 = p0;
		}

		public global::Twilio.IPMessaging.IChannel P0 {
			get { return p0; }
		}
	}

	/// <summary>
	/// Holds the channel given to OnChannelDelete.
	/// </summary>
	public class ChannelDeleteEventArgs : global::System.EventArgs {
		private global::Twilio.IPMessaging.IChannel p0;

		public ChannelDeleteEventArgs (global::Twilio.IPMessaging.IChannel p0)
		{
			this.p0 = p0;
		}

		public global::Twilio.IPMessaging.IChannel P0 {
			get { return p0; }
		}
	}

	/// <summary>
	/// Holds the channel given to OnChannelHistoryLoaded.
	/// </summary>
	public class MessagingClientChannelHistoryLoadedEventArgs : global::System.EventArgs {
		private global::Twilio.IPMessaging.IChannel p0;

		public MessagingClientChannelHistoryLoadedEventArgs (global::Twilio.IPMessaging.IChannel p0)
		{
			this.p0 = p0;
		}

		public global::Twilio.IPMessaging.IChannel P0 {
			get { return p0; }
		}
	}

	/// <summary>
	/// Holds the error information given to OnError.
	/// </summary>
	public class MessagingClientErrorEventArgs : global::System.EventArgs {
		private global::Twilio.IPMessaging.IErrorInfo p0;

		public MessagingClientErrorEventArgs (global::Twilio.IPMessaging.IErrorInfo p0)
		{
			this.p0 = p0;
		}

		public global::Twilio.IPMessaging.IErrorInfo P0 {
			get { return p0; }
		}
	}

	/// <summary>
	/// Holds the user information given to OnUserInfoChange.
	/// </summary>
	public class UserInfoChangeEventArgs : global::System.EventArgs {
		private global::Twilio.IPMessaging.IUserInfo p0;

		public UserInfoChangeEventArgs (global::Twilio.IPMessaging.IUserInfo p0)
		{
			this.p0 = p0;
		}

		public global::Twilio.IPMessaging.IUserInfo P0 {
			get { return p0; }
		}
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.twilio.ipmessaging']/interface[@name='IPMessagingClientListener']"
	[global::Android.Runtime.Register ("com/twilio/ipmessaging/IPMessagingClientListener", DoNotGenerateAcw=true)]
	internal class IPMessagingClientListenerInvoker : Java.Lang.Object, IPMessagingClientListener {

		/// <summary>
		/// Class reference for the listener interface, looked up once per type initialization.
		/// Validate uses it to reject handles of unrelated Java types.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/twilio/ipmessaging/IPMessagingClientListener");

		/// <summary>
		/// Global reference to the wrapped object's runtime class. Every outbound method-ID lookup
		/// uses it, and Dispose releases it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Validate runs inside the base constructor argument, so an invalid handle throws before
		/// the wrapper takes ownership of it.
		/// </summary>
		public IPMessagingClientListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
		  // The local class reference would stop being valid when the current JNI frame ends, so
		  // it is promoted to a global reference and then freed.
		  IntPtr __class = JNIEnv.GetObjectClass (Handle);
		  class_ref = JNIEnv.NewGlobalRef (__class);
		  JNIEnv.DeleteLocalRef (__class);
		}

		/// <summary>
		/// Gives the Java.Lang.Object base the same runtime class that this wrapper uses for method
		/// lookups.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IPMessagingClientListenerInvoker); }
		}

		public static new IPMessagingClientListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			// Looks up or creates the managed peer for the handle; transfer states who owns the
			// reference afterward.
			return Java.Lang.Object.GetObject<IPMessagingClientListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// For example, a handle to an object that does not implement the listener interface
			// throws InvalidCastException naming its real class.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				            JNIEnv.GetClassNameFromInstance (handle), "com.twilio.ipmessaging.IPMessagingClientListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing the field after deletion makes repeated Dispose calls skip DeleteGlobalRef.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Cached delegate for Java calls to onAttributesChange on a managed listener. The handler
		/// method creates it on its first request.
		/// </summary>
		static Delegate cb_onAttributesChange_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnAttributesChange_Ljava_lang_String_Handler ()
		{
			// The delegate is built only when the field is still null. Later requests reuse it.
			if (cb_onAttributesChange_Ljava_lang_String_ == null)
				cb_onAttributesChange_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnAttributesChange_Ljava_lang_String_);
			return cb_onAttributesChange_Ljava_lang_String_;
		}

		static void n_OnAttributesChange_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// The JVM owns the this-reference passed to a native method, so no ownership is
			// transferred.
			IPMessagingClientListener __this = global::Java.Lang.Object.GetObject<IPMessagingClientListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string argument into a managed string without freeing the JVM's
			// reference.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnAttributesChange (p0);
		}
#pragma warning restore 0169

		IntPtr id_onAttributesChange_Ljava_lang_String_;
		public unsafe void OnAttributesChange (string p0)
		{
			// The method ID is resolved the first time this instance calls the method and reused
			// afterward.
			if (id_onAttributesChange_Ljava_lang_String_ == IntPtr.Zero)
				id_onAttributesChange_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onAttributesChange", "(Ljava/lang/String;)V");
			// NewString creates a local reference owned by this method.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JNIEnv.CallVoidMethod (Handle, id_onAttributesChange_Ljava_lang_String_, new JValue (native_p0));
			// The argument reference is freed after the Java call returns, so repeated callbacks
			// do not use up local reference slots.
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static Delegate cb_onChannelAdd_Lcom_twilio_ipmessaging_Channel_;
#pragma warning disable 0169
		static Delegate GetOnChannelAdd_Lcom_twilio_ipmessaging_Channel_Handler ()
		{
			if (cb_onChannelAdd_Lcom_twilio_ipmessaging_Channel_ == null)
				cb_onChannelAdd_Lcom_twilio_ipmessaging_Channel_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnChannelAdd_Lcom_twilio_ipmessaging_Channel_);
			return cb_onChannelAdd_Lcom_twilio_ipmessaging_Channel_;
		}

		static void n_OnChannelAdd_Lcom_twilio_ipmessaging_Channel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IPMessagingClientListener __this = global::Java.Lang.Object.GetObject<IPMessagingClientListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The channel argument is wrapped with DoNotTransfer because the JVM keeps ownership
			// of it.
			global::Twilio.IPMessaging.IChannel p0 = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.IChannel> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnChannelAdd (p0);
		}
#pragma warning restore 0169

		IntPtr id_onChannelAdd_Lcom_twilio_ipmessaging_Channel_;
		public unsafe void OnChannelAdd (global::Twilio.IPMessaging.IChannel p0)
		{
			if (id_onChannelAdd_Lcom_twilio_ipmessaging_Channel_ == IntPtr.Zero)
				id_onChannelAdd_Lcom_twilio_ipmessaging_Channel_ = JNIEnv.GetMethodID (class_ref, "onChannelAdd", "(Lcom/twilio/ipmessaging/Channel;)V");
			// JValue carries the channel's Java handle, matching the single Channel parameter in
			// the descriptor.
			JNIEnv.CallVoidMethod (Handle, id_onChannelAdd_Lcom_twilio_ipmessaging_Channel_, new JValue (p0));
		}

		static Delegate cb_onChannelChange_Lcom_twilio_ipmessaging_Channel_;
#pragma warning disable 0169
		static Delegate GetOnChannelChange_Lcom_twilio_ipmessaging_Channel_Handler ()
		{
			if (cb_onChannelChange_Lcom_twilio_ipmessaging_Channel_ == null)
				cb_onChannelChange_Lcom_twilio_ipmessaging_Channel_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnChannelChange_Lcom_twilio_ipmessaging_Channel_);
			return cb_onChannelChange_Lcom_twilio_ipmessaging_Channel_;
		}

		static void n_OnChannelChange_Lcom_twilio_ipmessaging_Channel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IPMessagingClientListener __this = global::Java.Lang.Object.GetObject<IPMessagingClientListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming channel without taking its reference, the same way as
			// OnChannelAdd.
			global::Twilio.IPMessaging.IChannel p0 = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.IChannel> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnChannelChange (p0);
		}
#pragma warning restore 0169

		IntPtr id_onChannelChange_Lcom_twilio_ipmessaging_Channel_;
		public unsafe void OnChannelChange (global::Twilio.IPMessaging.IChannel p0)
		{
			if (id_onChannelChange_Lcom_twilio_ipmessaging_Channel_ == IntPtr.Zero)
				id_onChannelChange_Lcom_twilio_ipmessaging_Channel_ = JNIEnv.GetMethodID (class_ref, "onChannelChange", "(Lcom/twilio/ipmessaging/Channel;)V");
			// The descriptor takes one Channel and returns void, so the call passes one JValue and
			// expects no result.
			JNIEnv.CallVoidMethod (Handle, id_onChannelChange_Lcom_twilio_ipmessaging_Channel_, new JValue (p0));
		}

		static Delegate cb_onChannelDelete_Lcom_twilio_ipmessaging_Channel_;
#pragma warning disable 0169
		static Delegate GetOnChannelDelete_Lcom_twilio_ipmessaging_Channel_Handler ()
		{
			if (cb_onChannelDelete_Lcom_twilio_ipmessaging_Channel_ == null)
				cb_onChannelDelete_Lcom_twilio_ipmessaging_Channel_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnChannelDelete_Lcom_twilio_ipmessaging_Channel_);
			return cb_onChannelDelete_Lcom_twilio_ipmessaging_Channel_;
		}

		static void n_OnChannelDelete_Lcom_twilio_ipmessaging_Channel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IPMessagingClientListener __this = global::Java.Lang.Object.GetObject<IPMessagingClientListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The channel reference stays owned by the JVM while the managed OnChannelDelete runs.
			global::Twilio.IPMessaging.IChannel p0 = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.IChannel> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnChannelDelete (p0);
		}
#pragma warning restore 0169

		IntPtr id_onChannelDelete_Lcom_twilio_ipmessaging_Channel_;
		public unsafe void OnChannelDelete (global::Twilio.IPMessaging.IChannel p0)
		{
			if (id_onChannelDelete_Lcom_twilio_ipmessaging_Channel_ == IntPtr.Zero)
				id_onChannelDelete_Lcom_twilio_ipmessaging_Channel_ = JNIEnv.GetMethodID (class_ref, "onChannelDelete", "(Lcom/twilio/ipmessaging/Channel;)V");
			// Passes the channel handle to onChannelDelete through the method ID cached for this
			// instance.
			JNIEnv.CallVoidMethod (Handle, id_onChannelDelete_Lcom_twilio_ipmessaging_Channel_, new JValue (p0));
		}

		static Delegate cb_onChannelHistoryLoaded_Lcom_twilio_ipmessaging_Channel_;
#pragma warning disable 0169
		static Delegate GetOnChannelHistoryLoaded_Lcom_twilio_ipmessaging_Channel_Handler ()
		{
			if (cb_onChannelHistoryLoaded_Lcom_twilio_ipmessaging_Channel_ == null)
				cb_onChannelHistoryLoaded_Lcom_twilio_ipmessaging_Channel_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnChannelHistoryLoaded_Lcom_twilio_ipmessaging_Channel_);
			return cb_onChannelHistoryLoaded_Lcom_twilio_ipmessaging_Channel_;
		}

		static void n_OnChannelHistoryLoaded_Lcom_twilio_ipmessaging_Channel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IPMessagingClientListener __this = global::Java.Lang.Object.GetObject<IPMessagingClientListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the channel without transfer before handing it to the managed listener.
			global::Twilio.IPMessaging.IChannel p0 = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.IChannel> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnChannelHistoryLoaded (p0);
		}
#pragma warning restore 0169

		IntPtr id_onChannelHistoryLoaded_Lcom_twilio_ipmessaging_Channel_;
		public unsafe void OnChannelHistoryLoaded (global::Twilio.IPMessaging.IChannel p0)
		{
			if (id_onChannelHistoryLoaded_Lcom_twilio_ipmessaging_Channel_ == IntPtr.Zero)
				id_onChannelHistoryLoaded_Lcom_twilio_ipmessaging_Channel_ = JNIEnv.GetMethodID (class_ref, "onChannelHistoryLoaded", "(Lcom/twilio/ipmessaging/Channel;)V");
			// Looks up the onChannelHistoryLoaded method ID once per instance, then passes the
			// channel handle to it.
			JNIEnv.CallVoidMethod (Handle, id_onChannelHistoryLoaded_Lcom_twilio_ipmessaging_Channel_, new JValue (p0));
		}

		static Delegate cb_onError_Lcom_twilio_ipmessaging_ErrorInfo_;
#pragma warning disable 0169
		static Delegate GetOnError_Lcom_twilio_ipmessaging_ErrorInfo_Handler ()
		{
			if (cb_onError_Lcom_twilio_ipmessaging_ErrorInfo_ == null)
				cb_onError_Lcom_twilio_ipmessaging_ErrorInfo_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnError_Lcom_twilio_ipmessaging_ErrorInfo_);
			return cb_onError_Lcom_twilio_ipmessaging_ErrorInfo_;
		}

		static void n_OnError_Lcom_twilio_ipmessaging_ErrorInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IPMessagingClientListener __this = global::Java.Lang.Object.GetObject<IPMessagingClientListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The ErrorInfo argument is wrapped without ownership, so the JVM still frees it.
			global::Twilio.IPMessaging.IErrorInfo p0 = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.IErrorInfo> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnError (p0);
		}
#pragma warning restore 0169

		IntPtr id_onError_Lcom_twilio_ipmessaging_ErrorInfo_;
		public unsafe void OnError (global::Twilio.IPMessaging.IErrorInfo p0)
		{
			if (id_onError_Lcom_twilio_ipmessaging_ErrorInfo_ == IntPtr.Zero)
				id_onError_Lcom_twilio_ipmessaging_ErrorInfo_ = JNIEnv.GetMethodID (class_ref, "onError", "(Lcom/twilio/ipmessaging/ErrorInfo;)V");
			// The descriptor expects one ErrorInfo reference, which is supplied as a JValue.
			JNIEnv.CallVoidMethod (Handle, id_onError_Lcom_twilio_ipmessaging_ErrorInfo_, new JValue (p0));
		}

		static Delegate cb_onUserInfoChange_Lcom_twilio_ipmessaging_UserInfo_;
#pragma warning disable 0169
		static Delegate GetOnUserInfoChange_Lcom_twilio_ipmessaging_UserInfo_Handler ()
		{
			if (cb_onUserInfoChange_Lcom_twilio_ipmessaging_UserInfo_ == null)
				cb_onUserInfoChange_Lcom_twilio_ipmessaging_UserInfo_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnUserInfoChange_Lcom_twilio_ipmessaging_UserInfo_);
			return cb_onUserInfoChange_Lcom_twilio_ipmessaging_UserInfo_;
		}

		static void n_OnUserInfoChange_Lcom_twilio_ipmessaging_UserInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IPMessagingClientListener __this = global::Java.Lang.Object.GetObject<IPMessagingClientListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the UserInfo argument without transfer and forwards it to OnUserInfoChange.
			global::Twilio.IPMessaging.IUserInfo p0 = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.IUserInfo> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnUserInfoChange (p0);
		}
#pragma warning restore 0169

		IntPtr id_onUserInfoChange_Lcom_twilio_ipmessaging_UserInfo_;
		public unsafe void OnUserInfoChange (global::Twilio.IPMessaging.IUserInfo p0)
		{
			if (id_onUserInfoChange_Lcom_twilio_ipmessaging_UserInfo_ == IntPtr.Zero)
				id_onUserInfoChange_Lcom_twilio_ipmessaging_UserInfo_ = JNIEnv.GetMethodID (class_ref, "onUserInfoChange", "(Lcom/twilio/ipmessaging/UserInfo;)V");
			// Calls onUserInfoChange with the UserInfo handle, using the method ID cached after
			// its first lookup.
			JNIEnv.CallVoidMethod (Handle, id_onUserInfoChange_Lcom_twilio_ipmessaging_UserInfo_, new JValue (p0));
		}

	}
}
