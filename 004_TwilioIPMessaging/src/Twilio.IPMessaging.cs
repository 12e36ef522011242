/*
 * Bridges a Java messaging client library into .NET on Android through JNI. The listener
 * implementor is a Java peer object: when Java invokes one of its callbacks, it wraps the raw
 * argument in an event-args object and raises the matching C# handler field, passing the sender
 * captured at construction. The invoker wraps an existing Java object handle. Its constructor
 * checks the handle's class and keeps a global reference to it, and each property or method looks
 * up its Java method ID on first use, caches it per instance and calls through JNI. The static n_
 * methods run the other way: they receive a JNI environment and object handle, resolve the managed
 * instance, convert the arguments and forward to the interface member, while their Get...Handler
 * methods lazily build and cache the delegate wrapping each one.
 */
using System;
using System.Collections.Generic;
using Twilio.Common;
using Twilio.IPMessaging;
using Android.App;
using Android.Content;
using Android.Runtime;
using Java.IO;
using Java.Lang;
using Java.Util;

namespace Twilio.IPMessaging
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.ipmessaging']/interface[@name='IPMessagingClientListener']"
	[global::Android.Runtime.Register ("mono/com/twilio/ipmessaging/IPMessagingClientListenerImplementor")]
	internal sealed class IPMessagingClientListenerImplementor : global::Java.Lang.Object, global::Twilio.IPMessaging.IPMessagingClientListener {
		/// <summary>
		/// Passed as the first argument of every handler call. It is fixed at construction and
		/// never replaced, so subscribers see the owner object rather than this implementor.
		/// </summary>
		object sender;

		/// <summary>
		/// True only when all seven handler fields are null; a single non-null handler makes it
		/// false. A caller can use it to decide whether the listener still has any subscribers.
		/// </summary>
		internal static bool __IsEmpty (IPMessagingClientListenerImplementor value)
		{
			return value.OnAttributesChangeHandler == null && value.OnChannelAddHandler == null && value.OnChannelChangeHandler == null && value.OnChannelDeleteHandler == null && value.OnChannelHistoryLoadedHandler == null && value.OnErrorHandler == null && value.OnUserInfoChangeHandler == null;
		}

		/// <summary>
		/// Creates the Java peer in two steps. StartCreateInstance allocates a Java object of the
		/// registered class with the no-argument signature "()V", and TransferLocalRef hands that
		/// local reference to this wrapper. FinishCreateInstance then runs the Java constructor on
		/// the resulting handle.
		/// </summary>
		public IPMessagingClientListenerImplementor (object sender) : base (
			global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/twilio/ipmessaging/IPMessagingClientListenerImplementor", "()V"),
			JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		#pragma warning disable 0169
		/// <summary>
		/// Each callback copies its handler field into a local before the null check. A handler
		/// cleared on another thread between the check and the call therefore cannot cause a
		/// NullReferenceException. With no handler set, the Java callback is simply dropped.
		/// </summary>
		public void OnAttributesChange (string p0)
		{
			var __h = OnAttributesChangeHandler;
			if (__h != null)
				__h (sender, new MessagingClientAttributesChangeEventArgs (p0));
		}

		/// <summary>
		/// The three channel callbacks differ only in which field they read and which args type
		/// wraps the IChannel. A subscriber tells add, change and delete apart by the handler it
		/// attached to, not by the payload.
		/// </summary>
		public void OnChannelAdd (Twilio.IPMessaging.IChannel p0)
		{
			var __h = OnChannelAddHandler;
			if (__h != null)
				__h (sender, new ChannelAddEventArgs (p0));
		}

		public void OnChannelChange (Twilio.IPMessaging.IChannel p0)
		{
			var __h = OnChannelChangeHandler;
			if (__h != null)
				__h (sender, new ChannelChangeEventArgs (p0));
		}

		public void OnChannelDelete (Twilio.IPMessaging.IChannel p0)
		{
			var __h = OnChannelDeleteHandler;
			if (__h != null)
				__h (sender, new ChannelDeleteEventArgs (p0));
		}

		public void OnChannelHistoryLoaded (Twilio.IPMessaging.IChannel p0)
		{
			var __h = OnChannelHistoryLoadedHandler;
			if (__h != null)
				__h (sender, new MessagingClientChannelHistoryLoadedEventArgs (p0));
		}

		/// <summary>
		/// The Java error info is wrapped unchanged. Nothing here throws or logs, so an error
		/// reported while OnErrorHandler is null goes unnoticed on the managed side.
		/// </summary>
		public void OnError (Twilio.IPMessaging.IErrorInfo p0)
		{
			var __h = OnErrorHandler;
			if (__h != null)
				__h (sender, new MessagingClientErrorEventArgs (p0));
		}

		public void OnUserInfoChange (Twilio.IPMessaging.IUserInfo p0)
		{
			var __h = OnUserInfoChangeHandler;
			if (__h != null)
				__h (sender, new UserInfoChangeEventArgs (p0));
		}
		#pragma warning restore 0169

		/// <summary>
		/// These are public fields, not events, so callers assign or combine delegates on them
		/// directly. __IsEmpty checks exactly these seven fields, so any new callback needs its
		/// field added there as well.
		/// </summary>
		public System.EventHandler<MessagingClientAttributesChangeEventArgs> OnAttributesChangeHandler;
		public System.EventHandler<ChannelAddEventArgs> OnChannelAddHandler;
		public System.EventHandler<ChannelChangeEventArgs> OnChannelChangeHandler;
		public System.EventHandler<ChannelDeleteEventArgs> OnChannelDeleteHandler;
		public System.EventHandler<MessagingClientChannelHistoryLoadedEventArgs> OnChannelHistoryLoadedHandler;
		public System.EventHandler<MessagingClientErrorEventArgs> OnErrorHandler;
		public System.EventHandler<UserInfoChangeEventArgs> OnUserInfoChangeHandler;
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.twilio.ipmessaging']/interface[@name='TwilioIPMessagingClient']"
	[global::Android.Runtime.Register ("com/twilio/ipmessaging/TwilioIPMessagingClient", DoNotGenerateAcw=true)]
	internal partial class ITwilioIPMessagingClientInvoker : global::Java.Lang.Object, global::Twilio.IPMessaging.ITwilioIPMessagingClient {
		/// <summary>
		/// Global reference to the runtime class of the wrapped object, which may be a subclass of
		/// the interface type. Every method ID is looked up against it, and Dispose frees it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Resolved once for the whole type when the class is first used. Only Validate reads it,
		/// to check incoming handles.
		/// </summary>
		static IntPtr java_class_ref = global::Android.Runtime.JNIEnv.FindClass ("com/twilio/ipmessaging/TwilioIPMessagingClient");

		/// <summary>
		/// Validate runs before the base constructor stores the handle. A handle of the wrong Java
		/// class therefore throws InvalidCastException before any wrapper state exists.
		/// </summary>
		public ITwilioIPMessagingClientInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only within the current JNI
			// frame. It is promoted to a global reference for class_ref, and the local one is
			// deleted so references do not pile up.
			var jniClass = global::Android.Runtime.JNIEnv.GetObjectClass (this.Handle);
			class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (jniClass);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (jniClass);
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the base object which Java class and which managed
		/// type this wrapper stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ITwilioIPMessagingClientInvoker); }
		}

		/// <summary>
		/// Returns the existing managed wrapper for the handle, or a new one, typed as the
		/// interface. The new modifier hides the base GetObject.
		/// </summary>
		public static new ITwilioIPMessagingClient GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.ITwilioIPMessagingClient> (handle, transfer);
		}

		/// <summary>
		/// Returns the handle unchanged on success so it can be used inline in the base constructor
		/// call. On failure, the message names both the handle's actual class and the expected one.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				                                                         global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.twilio.ipmessaging.TwilioIPMessagingClient"));
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference and then zeroes it, so a second Dispose call skips
		/// the delete. The base object then releases the instance handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		#pragma warning disable 0169

		/// <summary>
		/// Cached delegate for n_GetChannels. It stays null until GetGetChannelsHandler first runs
		/// and is reused for every later request.
		/// </summary>
		static Delegate cb_getChannels;
		#pragma warning disable 0169
		/// <summary>
		/// JNINativeWrapper.CreateDelegate wraps n_GetChannels for calls coming from native code.
		/// The cast fixes its shape as (env, this) returning a handle.
		/// </summary>
		static Delegate GetGetChannelsHandler ()
		{
			if (cb_getChannels == null)
				cb_getChannels = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetChannels);
			return cb_getChannels;
		}

		/// <summary>
		/// Called from Java. It resolves the managed object for native__this without taking
		/// ownership of the reference, reads Channels, and returns a new local JNI handle for the
		/// result to the Java caller.
		/// </summary>
		static IntPtr n_GetChannels (IntPtr jnienv, IntPtr native__this)
		{
			global::Twilio.IPMessaging.ITwilioIPMessagingClient __this = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.ITwilioIPMessagingClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle ( __this.Channels);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Method ID for getChannels, zero until the first Channels read. The ID remains usable
		/// while the class stays loaded, which the global class_ref ensures.
		/// </summary>
		IntPtr id_getChannels;
		public global::Twilio.IPMessaging.IChannels Channels {
			get {
				// The descriptor "()Lcom/twilio/ipmessaging/Channels;" means no arguments and a
				// Channels return. It must match the Java method exactly for GetMethodID to find
				// it.
				if (id_getChannels == IntPtr.Zero)
					id_getChannels = JNIEnv.GetMethodID (class_ref, "getChannels", "()Lcom/twilio/ipmessaging/Channels;");
				// TransferLocalRef hands ownership of the returned local reference to the wrapper,
				// so the caller does not delete it.
				return global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.IChannels> (JNIEnv.CallObjectMethod (Handle, id_getChannels), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getIdentity;
		#pragma warning disable 0169
		static Delegate GetGetIdentityHandler ()
		{
			if (cb_getIdentity == null)
				cb_getIdentity = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetIdentity);
			return cb_getIdentity;
		}

		static IntPtr n_GetIdentity (IntPtr jnienv, IntPtr native__this)
		{
			global::Twilio.IPMessaging.ITwilioIPMessagingClient __this = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.ITwilioIPMessagingClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString copies the managed string into a new Java string handle that is returned
			// to Java.
			return global::Android.Runtime.JNIEnv.NewString ( __this.Identity);
		}
		#pragma warning restore 0169

		IntPtr id_getIdentity;
		public string Identity {
			get {
				if (id_getIdentity == IntPtr.Zero)
					id_getIdentity = JNIEnv.GetMethodID (class_ref, "getIdentity", "()Ljava/lang/String;");
				// GetString converts the Java string into a managed one. With TransferLocalRef,
				// the local reference is released after the conversion.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getIdentity), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getListener;
		#pragma warning disable 0169
		static Delegate GetGetListenerHandler ()
		{
			if (cb_getListener == null)
				cb_getListener = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetListener);
			return cb_getListener;
		}

		static IntPtr n_GetListener (IntPtr jnienv, IntPtr native__this)
		{
			global::Twilio.IPMessaging.ITwilioIPMessagingClient __this = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.ITwilioIPMessagingClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle ( __this.Listener);
		}
		#pragma warning restore 0169

		static Delegate cb_setListener_Lcom_twilio_ipmessaging_IPMessagingClientListener_;
		#pragma warning disable 0169
		static Delegate GetSetListener_Lcom_twilio_ipmessaging_IPMessagingClientListener_Handler ()
		{
			if (cb_setListener_Lcom_twilio_ipmessaging_IPMessagingClientListener_ == null)
				cb_setListener_Lcom_twilio_ipmessaging_IPMessagingClientListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetListener_Lcom_twilio_ipmessaging_IPMessagingClientListener_);
			return cb_setListener_Lcom_twilio_ipmessaging_IPMessagingClientListener_;
		}

		static void n_SetListener_Lcom_twilio_ipmessaging_IPMessagingClientListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Twilio.IPMessaging.ITwilioIPMessagingClient __this = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.ITwilioIPMessagingClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The listener argument is resolved with DoNotTransfer because the JNI frame of this
			// native call still owns that reference.
			global::Twilio.IPMessaging.IPMessagingClientListener p0 = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.IPMessagingClientListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			 __this.Listener = p0;
		}
		#pragma warning restore 0169

		IntPtr id_getListener;
		IntPtr id_setListener_Lcom_twilio_ipmessaging_IPMessagingClientListener_;
		/// <summary>
		/// Both the getter and the setter call into Java, each through its own cached method ID.
		/// </summary>
		public global::Twilio.IPMessaging.IPMessagingClientListener Listener {
			get {
				if (id_getListener == IntPtr.Zero)
					id_getListener = JNIEnv.GetMethodID (class_ref, "getListener", "()Lcom/twilio/ipmessaging/IPMessagingClientListener;");
				return global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.IPMessagingClientListener> (JNIEnv.CallObjectMethod (Handle, id_getListener), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setListener_Lcom_twilio_ipmessaging_IPMessagingClientListener_ == IntPtr.Zero)
					id_setListener_Lcom_twilio_ipmessaging_IPMessagingClientListener_ = JNIEnv.GetMethodID (class_ref, "setListener", "(Lcom/twilio/ipmessaging/IPMessagingClientListener;)V");
				// JValue wraps the listener so JNI receives its Java handle. Assigning an
				// IPMessagingClientListenerImplementor gives Java that peer, whose callbacks then
				// raise its handler fields.
				JNIEnv.CallVoidMethod (Handle, id_setListener_Lcom_twilio_ipmessaging_IPMessagingClientListener_, new JValue (value));
			}
		}

		static Delegate cb_getMyUserInfo;
		#pragma warning disable 0169
		static Delegate GetGetMyUserInfoHandler ()
		{
			if (cb_getMyUserInfo == null)
				cb_getMyUserInfo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMyUserInfo);
			return cb_getMyUserInfo;
		}

		static IntPtr n_GetMyUserInfo (IntPtr jnienv, IntPtr native__this)
		{
			global::Twilio.IPMessaging.ITwilioIPMessagingClient __this = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.ITwilioIPMessagingClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle ( __this.MyUserInfo);
		}
		#pragma warning restore 0169

		IntPtr id_getMyUserInfo;
		public global::Twilio.IPMessaging.IUserInfo MyUserInfo {
			get {
				if (id_getMyUserInfo == IntPtr.Zero)
					id_getMyUserInfo = JNIEnv.GetMethodID (class_ref, "getMyUserInfo", "()Lcom/twilio/ipmessaging/UserInfo;");
				// The descriptor requires a UserInfo return. Ownership of the local result is
				// transferred to the wrapper in the same way as for Channels.
				return global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.IUserInfo> (JNIEnv.CallObjectMethod (Handle, id_getMyUserInfo), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_handleNotification_Ljava_util_Map_;
		#pragma warning disable 0169
		static Delegate GetHandleNotification_Ljava_util_Map_Handler ()
		{
			if (cb_handleNotification_Ljava_util_Map_ == null)
				cb_handleNotification_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_HandleNotification_Ljava_util_Map_);
			return cb_handleNotification_Ljava_util_Map_;
		}

		static void n_HandleNotification_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Twilio.IPMessaging.ITwilioIPMessagingClient __this = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.ITwilioIPMessagingClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// FromJniHandle views the java.util.Map as a string-to-string dictionary without
			// taking ownership of the reference passed in.
			global::System.Collections.Generic.IDictionary<string, string> p0 = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			 __this.HandleNotification (p0);
		}
		#pragma warning restore 0169

		IntPtr id_handleNotification_Ljava_util_Map_;

		static Delegate cb_registerGCMToken_Ljava_lang_String_Lcom_twilio_ipmessaging_Constants_StatusListener_;
		#pragma warning disable 0169
		static Delegate GetRegisterGCMToken_Ljava_lang_String_Lcom_twilio_ipmessaging_Constants_StatusListener_Handler ()
		{
			if (cb_registerGCMToken_Ljava_lang_String_Lcom_twilio_ipmessaging_Constants_StatusListener_ == null)
				cb_registerGCMToken_Ljava_lang_String_Lcom_twilio_ipmessaging_Constants_StatusListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_RegisterGCMToken_Ljava_lang_String_Lcom_twilio_ipmessaging_Constants_StatusListener_);
			return cb_registerGCMToken_Ljava_lang_String_Lcom_twilio_ipmessaging_Constants_StatusListener_;
		}

		static void n_RegisterGCMToken_Ljava_lang_String_Lcom_twilio_ipmessaging_Constants_StatusListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Twilio.IPMessaging.ITwilioIPMessagingClient __this = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.ITwilioIPMessagingClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Both arguments are converted without taking ownership. The string is copied into a
			// managed string and the status listener is resolved to its managed wrapper before
			// RegisterGCMToken is called on the resolved instance.
			string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Twilio.IPMessaging.ConstantsStatusListener p1 = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.ConstantsStatusListener> (native_p1, JniHandleOwnership.DoNotTransfer);
			 __this.RegisterGCMToken (p0, p1);
		}
		#pragma warning restore 0169

		IntPtr id_registerGCMToken_Ljava_lang_String_Lcom_twilio_ipmessaging_Constants_StatusListener_;

		static Delegate cb_setIncomingIntent_Landroid_app_PendingIntent_;
		#pragma warning disable 0169
		static Delegate GetSetIncomingIntent_Landroid_app_PendingIntent_Handler ()
		{
			if (cb_setIncomingIntent_Landroid_app_PendingIntent_ == null)
				cb_setIncomingIntent_Landroid_app_PendingIntent_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetIncomingIntent_Landroid_app_PendingIntent_);
			return cb_setIncomingIntent_Landroid_app_PendingIntent_;
		}

		static void n_SetIncomingIntent_Landroid_app_PendingIntent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Twilio.IPMessaging.ITwilioIPMessagingClient __this = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.ITwilioIPMessagingClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The PendingIntent handle is resolved to its Android.App wrapper type before being
			// forwarded.
			global::Android.App.PendingIntent p0 = global::Java.Lang.Object.GetObject<global::Android.App.PendingIntent> (native_p0, JniHandleOwnership.DoNotTransfer);
			 __this.SetIncomingIntent (p0);
		}
		#pragma warning restore 0169

		IntPtr id_setIncomingIntent_Landroid_app_PendingIntent_;

		static Delegate cb_shutdown;
		#pragma warning disable 0169
		static Delegate GetShutdownHandler ()
		{
			if (cb_shutdown == null)
				cb_shutdown = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Shutdown);
			return cb_shutdown;
		}

		static void n_Shutdown (IntPtr jnienv, IntPtr native__this)
		{
			global::Twilio.IPMessaging.ITwilioIPMessagingClient __this = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.ITwilioIPMessagingClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			 __this.Shutdown ();
		}
		#pragma warning restore 0169

		IntPtr id_shutdown;

		/// <summary>
		/// Looks up the no-argument "shutdown" method on the first call and invokes it on the
		/// wrapped Java object. It does not dispose this wrapper or release class_ref; that happens
		/// only through Dispose.
		/// </summary>
		public void Shutdown ()
		{
			if (id_shutdown == IntPtr.Zero)
				id_shutdown = JNIEnv.GetMethodID (class_ref, "shutdown", "()V");
			JNIEnv.CallVoidMethod (Handle, id_shutdown);
		}

		static Delegate cb_unregisterGCMToken_Ljava_lang_String_Lcom_twilio_ipmessaging_Constants_StatusListener_;
		#pragma warning disable 0169
		static Delegate GetUnregisterGCMToken_Ljava_lang_String_Lcom_twilio_ipmessaging_Constants_StatusListener_Handler ()
		{
			if (cb_unregisterGCMToken_Ljava_lang_String_Lcom_twilio_ipmessaging_Constants_StatusListener_ == null)
				cb_unregisterGCMToken_Ljava_lang_String_Lcom_twilio_ipmessaging_Constants_StatusListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_UnregisterGCMToken_Ljava_lang_String_Lcom_twilio_ipmessaging_Constants_StatusListener_);
			return cb_unregisterGCMToken_Ljava_lang_String_Lcom_twilio_ipmessaging_Constants_StatusListener_;
		}

		/// <summary>
		/// Follows the same conversion as the register callback: a copied string plus a status
		/// listener resolved without ownership, forwarded to UnregisterGCMToken.
		/// </summary>
		static void n_UnregisterGCMToken_Ljava_lang_String_Lcom_twilio_ipmessaging_Constants_StatusListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Twilio.IPMessaging.ITwilioIPMessagingClient __this = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.ITwilioIPMessagingClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Twilio.IPMessaging.ConstantsStatusListener p1 = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.ConstantsStatusListener> (native_p1, JniHandleOwnership.DoNotTransfer);
			 __this.UnregisterGCMToken (p0, p1);
		}
		#pragma warning restore 0169

		IntPtr id_unregisterGCMToken_Ljava_lang_String_Lcom_twilio_ipmessaging_Constants_StatusListener_;

		static Delegate cb_updateToken_Ljava_lang_String_Lcom_twilio_ipmessaging_Constants_StatusListener_;
		#pragma warning disable 0169
		static Delegate GetUpdateToken_Ljava_lang_String_Lcom_twilio_ipmessaging_Constants_StatusListener_Handler ()
		{
			if (cb_updateToken_Ljava_lang_String_Lcom_twilio_ipmessaging_Constants_StatusListener_ == null)
				cb_updateToken_Ljava_lang_String_Lcom_twilio_ipmessaging_Constants_StatusListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_UpdateToken_Ljava_lang_String_Lcom_twilio_ipmessaging_Constants_StatusListener_);
			return cb_updateToken_Ljava_lang_String_Lcom_twilio_ipmessaging_Constants_StatusListener_;
		}

		/// <summary>
		/// Converts the token string and status listener as the GCM callbacks do, then forwards
		/// them to UpdateToken on the resolved instance.
		/// </summary>
		static void n_UpdateToken_Ljava_lang_String_Lcom_twilio_ipmessaging_Constants_StatusListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Twilio.IPMessaging.ITwilioIPMessagingClient __this = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.ITwilioIPMessagingClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Twilio.IPMessaging.ConstantsStatusListener p1 = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.ConstantsStatusListener> (native_p1, JniHandleOwnership.DoNotTransfer);
			 __this.UpdateToken (p0, p1);
		}
		#pragma warning restore 0169

		IntPtr id_updateToken_Ljava_lang_String_Lcom_twilio_ipmessaging_Constants_StatusListener_;
	}
}
