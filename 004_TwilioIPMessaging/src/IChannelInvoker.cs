/*
 * Wraps a Java object of class com/twilio/ipmessaging/Channel so managed code can use it through
 * the IChannel interface, and supplies the static n_ callbacks that let Java call into a managed
 * IChannel. Calls from managed code go through the properties and Typing. Each looks up its JNI
 * method ID against the instance's own class on first use, invokes it on Handle, and converts the
 * returned local reference into a managed value. Calls from Java enter the n_ methods through
 * delegates built once by the Get...Handler methods. Those methods resolve the managed peer and
 * forward to its IChannel member. The class_ref global reference is created in the constructor,
 * shared by every method-ID lookup, and released in Dispose.
 */
using System;
using Android.Runtime;

namespace Twilio.IPMessaging {
	[global::Android.Runtime.RegisterAttribute("com/twilio/ipmessaging/Channel", DoNotGenerateAcw=true)]
	internal partial class IChannelInvoker : global::Java.Lang.Object, global::Twilio.IPMessaging.IChannel {
		/// <summary>
		/// Class reference for the Channel type, shared by all instances. Validate uses it to check
		/// that a handle really is a Channel before a wrapper is built. It is static and nothing
		/// here ever deletes it.
		/// </summary>
		static IntPtr java_class_ref = global::Android.Runtime.JNIEnv.FindClass ("com/twilio/ipmessaging/Channel");
		/// <summary>
		/// Global reference to the runtime class of this particular instance. It is used for every
		/// GetMethodID lookup, so a method is looked up on the object's actual class. It stays
		/// valid until Dispose zeroes it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Validate runs as the argument to the base constructor, so a handle that is not a Channel
		/// throws before the base class takes ownership of it under the given transfer mode.
		/// </summary>
		public IChannelInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (IChannelInvoker.Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference. That reference is promoted to a global one
			// so it outlives the current JNI frame, and then the local reference is deleted so it
			// does not hold a slot in the local reference table.
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
			class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Hands the Java.Lang.Object base the per-instance class reference rather than the static
		/// interface class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IChannelInvoker); }
		}

		/// <summary>
		/// Returns the managed peer for a Java handle. The transfer argument decides whether the
		/// wrapper takes over the caller's reference or leaves it with the caller.
		/// </summary>
		public static global::Twilio.IPMessaging.IChannel GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.IChannel> (handle, transfer);
		}

		/// <summary>
		/// Passes the handle through unchanged when it is an instance of Channel. Otherwise it
		/// throws InvalidCastException, naming the handle's actual class alongside the expected
		/// one.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.twilio.ipmessaging.Channel"));
			return handle;
		}

		/// <summary>
		/// Releases class_ref before the base class releases Handle. Setting the field to zero
		/// makes a second Dispose skip DeleteGlobalRef instead of deleting the same reference
		/// twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Delegate cache for the Java-to-managed getAttributes callback, filled on first request
		/// by GetGetAttributesHandler.
		/// </summary>
		static Delegate cb_getAttributes;
#pragma warning disable 0169
		/// <summary>
		/// Builds the JNINativeWrapper delegate around n_GetAttributes only while the cache is
		/// null, so later requests get the same delegate instance back.
		/// </summary>
		static Delegate GetGetAttributesHandler ()
		{
			if (cb_getAttributes == null)
				cb_getAttributes = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAttributes);
			return cb_getAttributes;
		}

		/// <summary>
		/// Entry point for Java calling getAttributes on a managed implementation. The peer is
		/// looked up with DoNotTransfer because Java keeps ownership of native__this. The managed
		/// dictionary is returned to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetAttributes (IntPtr jnienv, IntPtr native__this)
		{
			global::Twilio.IPMessaging.IChannel __this = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.IChannel> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (__this.Attributes);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cached per instance. Zero means it has not been looked up yet.
		/// </summary>
		IntPtr id_getAttributes;
		public global::System.Collections.Generic.IDictionary<string, string> Attributes {
			get {
				if (id_getAttributes == IntPtr.Zero)
					id_getAttributes = JNIEnv.GetMethodID (class_ref, "getAttributes", "()Ljava/util/Map;");
				// The ()Ljava/util/Map; signature means no arguments and a Map result.
				// CallObjectMethod returns a local reference, and TransferLocalRef hands that
				// reference to the JavaDictionary wrapper, so it is not deleted here.
				return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getAttributes), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getFriendlyName;
#pragma warning disable 0169
		static Delegate GetGetFriendlyNameHandler ()
		{
			if (cb_getFriendlyName == null)
				cb_getFriendlyName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFriendlyName);
			return cb_getFriendlyName;
		}

		/// <summary>
		/// Converts the managed FriendlyName into a new Java string that Java receives as a local
		/// reference.
		/// </summary>
		static IntPtr n_GetFriendlyName (IntPtr jnienv, IntPtr native__this)
		{
			global::Twilio.IPMessaging.IChannel __this = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.IChannel> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.FriendlyName);
		}
#pragma warning restore 0169

		IntPtr id_getFriendlyName;
		public string FriendlyName {
			get {
				if (id_getFriendlyName == IntPtr.Zero)
					id_getFriendlyName = JNIEnv.GetMethodID (class_ref, "getFriendlyName", "()Ljava/lang/String;");
				// GetString reads the Java string into a managed string. With TransferLocalRef it
				// also takes over the local reference returned by CallObjectMethod.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getFriendlyName), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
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

		/// <summary>
		/// Returns the managed listener's Java handle as a fresh local reference for the Java
		/// caller.
		/// </summary>
		static IntPtr n_GetListener (IntPtr jnienv, IntPtr native__this)
		{
			global::Twilio.IPMessaging.IChannel __this = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.IChannel> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Listener);
		}
#pragma warning restore 0169

		static Delegate cb_setListener_Lcom_twilio_ipmessaging_ChannelListener_;
#pragma warning disable 0169
		static Delegate GetSetListener_Lcom_twilio_ipmessaging_ChannelListener_Handler ()
		{
			if (cb_setListener_Lcom_twilio_ipmessaging_ChannelListener_ == null)
				cb_setListener_Lcom_twilio_ipmessaging_ChannelListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetListener_Lcom_twilio_ipmessaging_ChannelListener_);
			return cb_setListener_Lcom_twilio_ipmessaging_ChannelListener_;
		}

		/// <summary>
		/// Both the channel and the incoming listener are looked up with DoNotTransfer, because the
		/// argument references still belong to the Java caller for the length of the call.
		/// </summary>
		static void n_SetListener_Lcom_twilio_ipmessaging_ChannelListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Twilio.IPMessaging.IChannel __this = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.IChannel> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Twilio.IPMessaging.IChannelListener p0 = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.IChannelListener> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Listener = p0;
		}
#pragma warning restore 0169

		IntPtr id_getListener;
		/// <summary>
		/// The getter and setter each keep their own method ID, because getListener and setListener
		/// are separate Java methods with different signatures.
		/// </summary>
		IntPtr id_setListener_Lcom_twilio_ipmessaging_ChannelListener_;
		public global::Twilio.IPMessaging.IChannelListener Listener {
			get {
				if (id_getListener == IntPtr.Zero)
					id_getListener = JNIEnv.GetMethodID (class_ref, "getListener", "()Lcom/twilio/ipmessaging/ChannelListener;");
				// The returned Java listener becomes a managed IChannelListener peer, and that
				// peer takes over the local reference.
				return global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.IChannelListener> (JNIEnv.CallObjectMethod (Handle, id_getListener), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setListener_Lcom_twilio_ipmessaging_ChannelListener_ == IntPtr.Zero)
					id_setListener_Lcom_twilio_ipmessaging_ChannelListener_ = JNIEnv.GetMethodID (class_ref, "setListener", "(Lcom/twilio/ipmessaging/ChannelListener;)V");
				// The (Lcom/twilio/ipmessaging/ChannelListener;)V signature means one
				// ChannelListener argument and a void result. JValue wraps value so its Java
				// handle is passed as that single argument.
				JNIEnv.CallVoidMethod (Handle, id_setListener_Lcom_twilio_ipmessaging_ChannelListener_, new JValue (value));
			}
		}

		static Delegate cb_getMembers;
#pragma warning disable 0169
		static Delegate GetGetMembersHandler ()
		{
			if (cb_getMembers == null)
				cb_getMembers = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMembers);
			return cb_getMembers;
		}

		static IntPtr n_GetMembers (IntPtr jnienv, IntPtr native__this)
		{
			global::Twilio.IPMessaging.IChannel __this = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.IChannel> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Members is a Java-backed object, so its handle is returned to Java as a new local
			// reference rather than converted.
			return JNIEnv.ToLocalJniHandle (__this.Members);
		}
#pragma warning restore 0169

		IntPtr id_getMembers;
		public global::Twilio.IPMessaging.IMembers Members {
			get {
				if (id_getMembers == IntPtr.Zero)
					id_getMembers = JNIEnv.GetMethodID (class_ref, "getMembers", "()Lcom/twilio/ipmessaging/Members;");
				// Wraps the returned Members object as an IMembers peer, transferring ownership of
				// the local reference to that peer.
				return global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.IMembers> (JNIEnv.CallObjectMethod (Handle, id_getMembers), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getMessages;
#pragma warning disable 0169
		static Delegate GetGetMessagesHandler ()
		{
			if (cb_getMessages == null)
				cb_getMessages = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMessages);
			return cb_getMessages;
		}

		static IntPtr n_GetMessages (IntPtr jnienv, IntPtr native__this)
		{
			global::Twilio.IPMessaging.IChannel __this = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.IChannel> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Messages);
		}
#pragma warning restore 0169

		IntPtr id_getMessages;
		public global::Twilio.IPMessaging.IMessages Messages {
			get {
				if (id_getMessages == IntPtr.Zero)
					id_getMessages = JNIEnv.GetMethodID (class_ref, "getMessages", "()Lcom/twilio/ipmessaging/Messages;");
				// Wraps the returned Messages object as an IMessages peer in the same way Members
				// is handled.
				return global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.IMessages> (JNIEnv.CallObjectMethod (Handle, id_getMessages), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getSid;
#pragma warning disable 0169
		static Delegate GetGetSidHandler ()
		{
			if (cb_getSid == null)
				cb_getSid = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSid);
			return cb_getSid;
		}

		static IntPtr n_GetSid (IntPtr jnienv, IntPtr native__this)
		{
			global::Twilio.IPMessaging.IChannel __this = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.IChannel> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Sid is returned to Java as a newly created Java string.
			return JNIEnv.NewString (__this.Sid);
		}
#pragma warning restore 0169

		IntPtr id_getSid;
		public string Sid {
			get {
				if (id_getSid == IntPtr.Zero)
					id_getSid = JNIEnv.GetMethodID (class_ref, "getSid", "()Ljava/lang/String;");
				// Reads the channel's sid string through the same lookup-call-convert sequence
				// used for FriendlyName.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getSid), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getStatus;
#pragma warning disable 0169
		static Delegate GetGetStatusHandler ()
		{
			if (cb_getStatus == null)
				cb_getStatus = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetStatus);
			return cb_getStatus;
		}

		static IntPtr n_GetStatus (IntPtr jnienv, IntPtr native__this)
		{
			global::Twilio.IPMessaging.IChannel __this = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.IChannel> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Status is a managed ChannelChannelStatus peer, so its underlying Java handle is what
			// goes back to Java.
			return JNIEnv.ToLocalJniHandle (__this.Status);
		}
#pragma warning restore 0169

		IntPtr id_getStatus;
		public global::Twilio.IPMessaging.ChannelChannelStatus Status {
			get {
				if (id_getStatus == IntPtr.Zero)
					id_getStatus = JNIEnv.GetMethodID (class_ref, "getStatus", "()Lcom/twilio/ipmessaging/Channel$ChannelStatus;");
				// The $ in Channel$ChannelStatus names a nested Java class. The result is wrapped
				// as a ChannelChannelStatus object rather than converted to a managed enum.
				return global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.ChannelChannelStatus> (JNIEnv.CallObjectMethod (Handle, id_getStatus), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getType;
#pragma warning disable 0169
		static Delegate GetGetTypeHandler ()
		{
			if (cb_getType == null)
				cb_getType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetType);
			return cb_getType;
		}

		static IntPtr n_GetType (IntPtr jnienv, IntPtr native__this)
		{
			global::Twilio.IPMessaging.IChannel __this = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.IChannel> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Type);
		}
#pragma warning restore 0169

		IntPtr id_getType;
		public global::Twilio.IPMessaging.ChannelChannelType Type {
			get {
				if (id_getType == IntPtr.Zero)
					id_getType = JNIEnv.GetMethodID (class_ref, "getType", "()Lcom/twilio/ipmessaging/Channel$ChannelType;");
				// Channel$ChannelType is likewise a nested Java class, and the result is wrapped
				// as a ChannelChannelType peer that owns the returned local reference.
				return global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.ChannelChannelType> (JNIEnv.CallObjectMethod (Handle, id_getType), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getUniqueName;
#pragma warning disable 0169
		static Delegate GetGetUniqueNameHandler ()
		{
			if (cb_getUniqueName == null)
				cb_getUniqueName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUniqueName);
			return cb_getUniqueName;
		}

		static IntPtr n_GetUniqueName (IntPtr jnienv, IntPtr native__this)
		{
			global::Twilio.IPMessaging.IChannel __this = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.IChannel> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.UniqueName);
		}
#pragma warning restore 0169

		IntPtr id_getUniqueName;
		public string UniqueName {
			get {
				if (id_getUniqueName == IntPtr.Zero)
					id_getUniqueName = JNIEnv.GetMethodID (class_ref, "getUniqueName", "()Ljava/lang/String;");
				// Reads the unique name with the same GetString and TransferLocalRef pattern as
				// Sid and FriendlyName.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getUniqueName), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_declineInvitation_Lcom_twilio_ipmessaging_Constants_StatusListener_;
#pragma warning disable 0169
		static Delegate GetDeclineInvitation_Lcom_twilio_ipmessaging_Constants_StatusListener_Handler ()
		{
			if (cb_declineInvitation_Lcom_twilio_ipmessaging_Constants_StatusListener_ == null)
				cb_declineInvitation_Lcom_twilio_ipmessaging_Constants_StatusListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DeclineInvitation_Lcom_twilio_ipmessaging_Constants_StatusListener_);
			return cb_declineInvitation_Lcom_twilio_ipmessaging_Constants_StatusListener_;
		}

		/// <summary>
		/// Forwards a Java declineInvitation call to the managed channel, wrapping the status
		/// listener argument without taking over its reference.
		/// </summary>
		static void n_DeclineInvitation_Lcom_twilio_ipmessaging_Constants_StatusListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Twilio.IPMessaging.IChannel __this = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.IChannel> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Twilio.IPMessaging.ConstantsStatusListener p0 = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.ConstantsStatusListener> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.DeclineInvitation (p0);
		}
#pragma warning restore 0169

		IntPtr id_declineInvitation_Lcom_twilio_ipmessaging_Constants_StatusListener_;
		static Delegate cb_destroy_Lcom_twilio_ipmessaging_Constants_StatusListener_;
#pragma warning disable 0169
		static Delegate GetDestroy_Lcom_twilio_ipmessaging_Constants_StatusListener_Handler ()
		{
			if (cb_destroy_Lcom_twilio_ipmessaging_Constants_StatusListener_ == null)
				cb_destroy_Lcom_twilio_ipmessaging_Constants_StatusListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Destroy_Lcom_twilio_ipmessaging_Constants_StatusListener_);
			return cb_destroy_Lcom_twilio_ipmessaging_Constants_StatusListener_;
		}

		/// <summary>
		/// Forwards a Java destroy call together with its status listener to the managed channel's
		/// Destroy.
		/// </summary>
		static void n_Destroy_Lcom_twilio_ipmessaging_Constants_StatusListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Twilio.IPMessaging.IChannel __this = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.IChannel> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Twilio.IPMessaging.ConstantsStatusListener p0 = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.ConstantsStatusListener> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Destroy (p0);
		}
#pragma warning restore 0169

		IntPtr id_destroy_Lcom_twilio_ipmessaging_Constants_StatusListener_;
		static Delegate cb_join_Lcom_twilio_ipmessaging_Constants_StatusListener_;
#pragma warning disable 0169
		static Delegate GetJoin_Lcom_twilio_ipmessaging_Constants_StatusListener_Handler ()
		{
			if (cb_join_Lcom_twilio_ipmessaging_Constants_StatusListener_ == null)
				cb_join_Lcom_twilio_ipmessaging_Constants_StatusListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Join_Lcom_twilio_ipmessaging_Constants_StatusListener_);
			return cb_join_Lcom_twilio_ipmessaging_Constants_StatusListener_;
		}

		/// <summary>
		/// Forwards a Java join call together with its status listener to the managed channel's
		/// Join.
		/// </summary>
		static void n_Join_Lcom_twilio_ipmessaging_Constants_StatusListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Twilio.IPMessaging.IChannel __this = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.IChannel> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Twilio.IPMessaging.ConstantsStatusListener p0 = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.ConstantsStatusListener> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Join (p0);
		}
#pragma warning restore 0169

		IntPtr id_join_Lcom_twilio_ipmessaging_Constants_StatusListener_;
		static Delegate cb_leave_Lcom_twilio_ipmessaging_Constants_StatusListener_;
#pragma warning disable 0169
		static Delegate GetLeave_Lcom_twilio_ipmessaging_Constants_StatusListener_Handler ()
		{
			if (cb_leave_Lcom_twilio_ipmessaging_Constants_StatusListener_ == null)
				cb_leave_Lcom_twilio_ipmessaging_Constants_StatusListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Leave_Lcom_twilio_ipmessaging_Constants_StatusListener_);
			return cb_leave_Lcom_twilio_ipmessaging_Constants_StatusListener_;
		}

		/// <summary>
		/// Forwards a Java leave call together with its status listener to the managed channel's
		/// Leave.
		/// </summary>
		static void n_Leave_Lcom_twilio_ipmessaging_Constants_StatusListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Twilio.IPMessaging.IChannel __this = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.IChannel> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Twilio.IPMessaging.ConstantsStatusListener p0 = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.ConstantsStatusListener> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Leave (p0);
		}
#pragma warning restore 0169

		IntPtr id_leave_Lcom_twilio_ipmessaging_Constants_StatusListener_;
		static Delegate cb_setAttributes_Ljava_util_Map_Lcom_twilio_ipmessaging_Constants_StatusListener_;
#pragma warning disable 0169
		static Delegate GetSetAttributes_Ljava_util_Map_Lcom_twilio_ipmessaging_Constants_StatusListener_Handler ()
		{
			if (cb_setAttributes_Ljava_util_Map_Lcom_twilio_ipmessaging_Constants_StatusListener_ == null)
				cb_setAttributes_Ljava_util_Map_Lcom_twilio_ipmessaging_Constants_StatusListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetAttributes_Ljava_util_Map_Lcom_twilio_ipmessaging_Constants_StatusListener_);
			return cb_setAttributes_Ljava_util_Map_Lcom_twilio_ipmessaging_Constants_StatusListener_;
		}

		/// <summary>
		/// The three pointer arguments after jnienv are the channel, the attribute map and the
		/// status listener. Each is wrapped with DoNotTransfer, because the caller still owns those
		/// references.
		/// </summary>
		static void n_SetAttributes_Ljava_util_Map_Lcom_twilio_ipmessaging_Constants_StatusListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Twilio.IPMessaging.IChannel __this = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.IChannel> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The map is wrapped as an IDictionary over the Java map argument, not copied, and the
			// wrapper does not take over the caller's reference.
			global::System.Collections.Generic.IDictionary<string, string> p0 = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Twilio.IPMessaging.ConstantsStatusListener p1 = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.ConstantsStatusListener> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.SetAttributes (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_setAttributes_Ljava_util_Map_Lcom_twilio_ipmessaging_Constants_StatusListener_;
		static Delegate cb_setFriendlyName_Ljava_lang_String_Lcom_twilio_ipmessaging_Constants_StatusListener_;
#pragma warning disable 0169
		static Delegate GetSetFriendlyName_Ljava_lang_String_Lcom_twilio_ipmessaging_Constants_StatusListener_Handler ()
		{
			if (cb_setFriendlyName_Ljava_lang_String_Lcom_twilio_ipmessaging_Constants_StatusListener_ == null)
				cb_setFriendlyName_Ljava_lang_String_Lcom_twilio_ipmessaging_Constants_StatusListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetFriendlyName_Ljava_lang_String_Lcom_twilio_ipmessaging_Constants_StatusListener_);
			return cb_setFriendlyName_Ljava_lang_String_Lcom_twilio_ipmessaging_Constants_StatusListener_;
		}

		static void n_SetFriendlyName_Ljava_lang_String_Lcom_twilio_ipmessaging_Constants_StatusListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Twilio.IPMessaging.IChannel __this = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.IChannel> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Reads the Java string argument into a managed string without releasing the caller's
			// reference.
			string p0 = JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Twilio.IPMessaging.ConstantsStatusListener p1 = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.ConstantsStatusListener> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.SetFriendlyName (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_setFriendlyName_Ljava_lang_String_Lcom_twilio_ipmessaging_Constants_StatusListener_;
		static Delegate cb_setUniqueName_Ljava_lang_String_Lcom_twilio_ipmessaging_Constants_StatusListener_;
#pragma warning disable 0169
		static Delegate GetSetUniqueName_Ljava_lang_String_Lcom_twilio_ipmessaging_Constants_StatusListener_Handler ()
		{
			if (cb_setUniqueName_Ljava_lang_String_Lcom_twilio_ipmessaging_Constants_StatusListener_ == null)
				cb_setUniqueName_Ljava_lang_String_Lcom_twilio_ipmessaging_Constants_StatusListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetUniqueName_Ljava_lang_String_Lcom_twilio_ipmessaging_Constants_StatusListener_);
			return cb_setUniqueName_Ljava_lang_String_Lcom_twilio_ipmessaging_Constants_StatusListener_;
		}

		static void n_SetUniqueName_Ljava_lang_String_Lcom_twilio_ipmessaging_Constants_StatusListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Twilio.IPMessaging.IChannel __this = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.IChannel> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Same conversion as SetFriendlyName: a string argument and a status listener, both
			// borrowed from the Java caller.
			string p0 = JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Twilio.IPMessaging.ConstantsStatusListener p1 = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.ConstantsStatusListener> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.SetUniqueName (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_setUniqueName_Ljava_lang_String_Lcom_twilio_ipmessaging_Constants_StatusListener_;
		static Delegate cb_typing;
#pragma warning disable 0169
		static Delegate GetTypingHandler ()
		{
			if (cb_typing == null)
				cb_typing = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Typing);
			return cb_typing;
		}

		/// <summary>
		/// Takes no arguments beyond jnienv and the instance, so it only resolves the peer and
		/// calls Typing.
		/// </summary>
		static void n_Typing (IntPtr jnienv, IntPtr native__this)
		{
			global::Twilio.IPMessaging.IChannel __this = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.IChannel> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Typing ();
		}
#pragma warning restore 0169

		IntPtr id_typing;
		/// <summary>
		/// Calls the Java typing method, whose ()V signature means no arguments and no return
		/// value. The method ID is looked up once per instance and then reused.
		/// </summary>
		public void Typing ()
		{
			if (id_typing == IntPtr.Zero)
				id_typing = JNIEnv.GetMethodID (class_ref, "typing", "()V");
			JNIEnv.CallVoidMethod (Handle, id_typing);
		}

	}
}
