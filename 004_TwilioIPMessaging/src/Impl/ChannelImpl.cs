/*
 * Wraps a Java channel object so managed code can read its properties, subscribe to its events and
 * receive its callbacks. Most members follow one pattern: a cached JNI method ID, a managed member
 * that calls through it, and a static n_ handler whose delegate is built lazily so the runtime can
 * route Java calls to the managed member of the wrapping instance. Each outgoing call compares the
 * runtime type with ChannelImpl and picks a virtual or nonvirtual JNI call, so a managed subclass
 * is not re-entered from its own base call. All ten events share one listener implementor, held
 * weakly. It is installed through the Listener setter on the first subscription and cleared once
 * it has no handlers. Class, method and field lookups are cached in static fields shared by every
 * instance.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Twilio.IPMessaging.Impl {

	[global::Android.Runtime.Register ("com/twilio/ipmessaging/impl/ChannelImpl", DoNotGenerateAcw=true)]
	public partial class ChannelImpl : global::Java.Lang.Object, global::Android.OS.IParcelable, global::Twilio.IPMessaging.IChannel {
		/// <summary>
		/// Field ID of the static CREATOR field; stays zero until Creator is first read.
		/// </summary>
		static IntPtr CREATOR_jfieldId;
		/// <summary>
		/// Field ID of the Java long field behind NativeChannelContextHandle; whichever of its
		/// getter or setter runs first fills it, and both reuse it afterwards.
		/// </summary>
		static IntPtr nativeChannelContextHandle_jfieldId;

		/// <summary>
		/// Global reference to the Java class, filled by FindClass inside class_ref on first use;
		/// 'new' hides the base member of the same name so this type keeps its own handle.
		/// </summary>
		internal static new IntPtr java_class_handle;

		static IntPtr id_ctor_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_JIILcom_twilio_ipmessaging_impl_TwilioIPMessagingClientImpl_;
		static IntPtr id_ctor_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_JII;
		/// <summary>
		/// Holds the delegate for Java calls to getAttributes. Keeping it in a static field builds
		/// it once and keeps it reachable while the native side can call it.
		/// </summary>
		static Delegate cb_getAttributes;
#pragma warning disable 0169
		/// <summary>
		/// Named by the third argument of the Register attribute on the Attributes getter; the
		/// runtime calls it when binding the Java method to managed code, and the null check builds
		/// the delegate only on the first request.
		/// </summary>
		static Delegate GetGetAttributesHandler ()
		{
			if (cb_getAttributes == null)
				cb_getAttributes = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAttributes);
			return cb_getAttributes;
		}

		/// <summary>
		/// Entry point when Java calls getAttributes on an object whose managed type takes part in
		/// the binding. jnienv and native__this belong to the Java caller, so DoNotTransfer leaves
		/// their release to JNI.
		/// </summary>
		static IntPtr n_GetAttributes (IntPtr jnienv, IntPtr native__this)
		{
			global::Twilio.IPMessaging.Impl.ChannelImpl __this = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.Impl.ChannelImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Turns the managed dictionary into a Java Map and hands it back as a local reference,
			// which becomes the Java caller's return value.
			return global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (__this.Attributes);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of getAttributes on ChannelImpl's own class. It is zero until the first read
		/// of Attributes.
		/// </summary>
		static IntPtr id_getAttributes;
		/// <summary>
		/// Each read makes a JNI call and wraps the Map that Java returns; nothing is kept on the
		/// managed side between reads, so two reads give two wrapper objects.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, string> Attributes {
			// Maps this getter to Java getAttributes with signature ()Ljava/util/Map; (no
			// arguments, returns a Map) and names the handler factory used when Java calls in.
			[global::Android.Runtime.Register ("getAttributes", "()Ljava/util/Map;", "GetGetAttributesHandler")]
			get {
				// Lazy lookup: the first read pays for GetMethodID and later reads reuse the
				// stored ID.
				if (id_getAttributes == IntPtr.Zero)
					id_getAttributes = JNIEnv.GetMethodID (class_ref, "getAttributes", "()Ljava/util/Map;");
				try {

					// When the object is exactly ChannelImpl, a virtual call lets Java pick the
					// implementation. For a managed subclass, its Java peer may override
					// getAttributes and route back through n_GetAttributes into the managed
					// override. Calling nonvirtually on ThresholdClass runs ChannelImpl's own Java
					// code, so base.Attributes from that override does not loop back into itself.
					if (GetType () == ThresholdType)
						return (global::System.Collections.Generic.IDictionary<string, string>) global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getAttributes), JniHandleOwnership.TransferLocalRef);
					else
						return (global::System.Collections.Generic.IDictionary<string, string>) global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAttributes", "()Ljava/util/Map;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate holder for Java calls to getFriendlyName, built once by the handler below.
		/// </summary>
		static Delegate cb_getFriendlyName;
#pragma warning disable 0169
		static Delegate GetGetFriendlyNameHandler ()
		{
			if (cb_getFriendlyName == null)
				cb_getFriendlyName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFriendlyName);
			return cb_getFriendlyName;
		}

		/// <summary>
		/// Sends the managed FriendlyName back to Java as a new java.lang.String local reference
		/// made by NewString.
		/// </summary>
		static IntPtr n_GetFriendlyName (IntPtr jnienv, IntPtr native__this)
		{
			global::Twilio.IPMessaging.Impl.ChannelImpl __this = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.Impl.ChannelImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.FriendlyName);
		}
#pragma warning restore 0169

		static IntPtr id_getFriendlyName;
		/// <summary>
		/// Reads Java getFriendlyName with the same virtual/nonvirtual choice as Attributes;
		/// GetString turns the returned java.lang.String into a managed string and, with
		/// TransferLocalRef, frees the local reference.
		/// </summary>
		public virtual unsafe string FriendlyName {
			[global::Android.Runtime.Register ("getFriendlyName", "()Ljava/lang/String;", "GetGetFriendlyNameHandler")]
			get {
				if (id_getFriendlyName == IntPtr.Zero)
					id_getFriendlyName = JNIEnv.GetMethodID (class_ref, "getFriendlyName", "()Ljava/lang/String;");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getFriendlyName), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFriendlyName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate holder for Java calls to getListener.
		/// </summary>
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
			global::Twilio.IPMessaging.Impl.ChannelImpl __this = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.Impl.ChannelImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Gives the Java caller a local reference to the Java peer of the current managed
			// Listener.
			return JNIEnv.ToLocalJniHandle (__this.Listener);
		}
#pragma warning restore 0169

		static IntPtr id_getListener;
		/// <summary>
		/// getListener and setListener back this property, and each has its own cached ID and
		/// callback. The events below subscribe by writing this property too, so assigning it
		/// directly replaces the implementor they installed, and their handlers then stop hearing
		/// from Java.
		/// </summary>
		public virtual unsafe global::Twilio.IPMessaging.IChannelListener Listener {
			[global::Android.Runtime.Register ("getListener", "()Lcom/twilio/ipmessaging/ChannelListener;", "GetGetListenerHandler")]
			get {
				if (id_getListener == IntPtr.Zero)
					id_getListener = JNIEnv.GetMethodID (class_ref, "getListener", "()Lcom/twilio/ipmessaging/ChannelListener;");
				try {

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.IChannelListener> (JNIEnv.CallObjectMethod  (Handle, id_getListener), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.IChannelListener> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getListener", "()Lcom/twilio/ipmessaging/ChannelListener;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// setListener takes one ChannelListener and returns void, per the (L...;)V signature;
			// its ID has its own static field below.
			[global::Android.Runtime.Register ("setListener", "(Lcom/twilio/ipmessaging/ChannelListener;)V", "GetSetListener_Lcom_twilio_ipmessaging_ChannelListener_Handler")]
			set {
				if (id_setListener_Lcom_twilio_ipmessaging_ChannelListener_ == IntPtr.Zero)
					id_setListener_Lcom_twilio_ipmessaging_ChannelListener_ = JNIEnv.GetMethodID (class_ref, "setListener", "(Lcom/twilio/ipmessaging/ChannelListener;)V");
				try {

					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setListener_Lcom_twilio_ipmessaging_ChannelListener_, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setListener", "(Lcom/twilio/ipmessaging/ChannelListener;)V"), new JValue (value));
				} finally {
				}
			}
		}

		static Delegate cb_setListener_Lcom_twilio_ipmessaging_ChannelListener_;
#pragma warning disable 0169
		static Delegate GetSetListener_Lcom_twilio_ipmessaging_ChannelListener_Handler ()
		{
			if (cb_setListener_Lcom_twilio_ipmessaging_ChannelListener_ == null)
				cb_setListener_Lcom_twilio_ipmessaging_ChannelListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetListener_Lcom_twilio_ipmessaging_ChannelListener_);
			return cb_setListener_Lcom_twilio_ipmessaging_ChannelListener_;
		}

		/// <summary>
		/// Java calls to setListener on a managed subclass arrive here and go through the managed
		/// Listener setter, so an override of that setter sees every change.
		/// </summary>
		static void n_SetListener_Lcom_twilio_ipmessaging_ChannelListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::Twilio.IPMessaging.Impl.ChannelImpl __this = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.Impl.ChannelImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The listener argument is also borrowed from the Java caller, hence DoNotTransfer.
			global::Twilio.IPMessaging.IChannelListener listener = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.IChannelListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.Listener = listener;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID used by the Listener setter's virtual branch; the getter uses id_getListener.
		/// </summary>
		static IntPtr id_setListener_Lcom_twilio_ipmessaging_ChannelListener_;

		/// <summary>
		/// Delegate holder for Java calls to getMembers.
		/// </summary>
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
			global::Twilio.IPMessaging.Impl.ChannelImpl __this = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.Impl.ChannelImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Members);
		}
#pragma warning restore 0169

		static IntPtr id_getMembers;
		/// <summary>
		/// Returns the channel's member collection as an IMembers wrapper over the Java Members
		/// object; the signature fixes the Java type returned.
		/// </summary>
		public virtual unsafe global::Twilio.IPMessaging.IMembers Members {
			[global::Android.Runtime.Register ("getMembers", "()Lcom/twilio/ipmessaging/Members;", "GetGetMembersHandler")]
			get {
				if (id_getMembers == IntPtr.Zero)
					id_getMembers = JNIEnv.GetMethodID (class_ref, "getMembers", "()Lcom/twilio/ipmessaging/Members;");
				try {

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.IMembers> (JNIEnv.CallObjectMethod  (Handle, id_getMembers), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.IMembers> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMembers", "()Lcom/twilio/ipmessaging/Members;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate holder for Java calls to getMessages.
		/// </summary>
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
			global::Twilio.IPMessaging.Impl.ChannelImpl __this = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.Impl.ChannelImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Messages);
		}
#pragma warning restore 0169

		static IntPtr id_getMessages;
		/// <summary>
		/// Same read path as Members, for the Java Messages object.
		/// </summary>
		public virtual unsafe global::Twilio.IPMessaging.IMessages Messages {
			[global::Android.Runtime.Register ("getMessages", "()Lcom/twilio/ipmessaging/Messages;", "GetGetMessagesHandler")]
			get {
				if (id_getMessages == IntPtr.Zero)
					id_getMessages = JNIEnv.GetMethodID (class_ref, "getMessages", "()Lcom/twilio/ipmessaging/Messages;");
				try {

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.IMessages> (JNIEnv.CallObjectMethod  (Handle, id_getMessages), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.IMessages> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMessages", "()Lcom/twilio/ipmessaging/Messages;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate holder for Java calls to getNativeHandle; its delegate returns a long rather
		/// than a reference.
		/// </summary>
		static Delegate cb_getNativeHandle;
#pragma warning disable 0169
		static Delegate GetGetNativeHandleHandler ()
		{
			if (cb_getNativeHandle == null)
				cb_getNativeHandle = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetNativeHandle);
			return cb_getNativeHandle;
		}

		/// <summary>
		/// The value is a primitive long, so no reference has to be made or released on the way
		/// back to Java.
		/// </summary>
		static long n_GetNativeHandle (IntPtr jnienv, IntPtr native__this)
		{
			global::Twilio.IPMessaging.Impl.ChannelImpl __this = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.Impl.ChannelImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.NativeHandle;
		}
#pragma warning restore 0169

		static IntPtr id_getNativeHandle;
		/// <summary>
		/// Reads the long returned by getNativeHandle (signature ()J) through CallLongMethod. The
		/// number passes through unchanged and is not interpreted here.
		/// </summary>
		public virtual unsafe long NativeHandle {
			[global::Android.Runtime.Register ("getNativeHandle", "()J", "GetGetNativeHandleHandler")]
			get {
				if (id_getNativeHandle == IntPtr.Zero)
					id_getNativeHandle = JNIEnv.GetMethodID (class_ref, "getNativeHandle", "()J");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getNativeHandle);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getNativeHandle", "()J"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate holder for Java calls to getSid.
		/// </summary>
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
			global::Twilio.IPMessaging.Impl.ChannelImpl __this = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.Impl.ChannelImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed Sid to Java as a new string local reference.
			return JNIEnv.NewString (__this.Sid);
		}
#pragma warning restore 0169

		static IntPtr id_getSid;
		/// <summary>
		/// String-valued like FriendlyName, read the same way.
		/// </summary>
		public virtual unsafe string Sid {
			[global::Android.Runtime.Register ("getSid", "()Ljava/lang/String;", "GetGetSidHandler")]
			get {
				if (id_getSid == IntPtr.Zero)
					id_getSid = JNIEnv.GetMethodID (class_ref, "getSid", "()Ljava/lang/String;");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getSid), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSid", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate holder for Java calls to getStatus.
		/// </summary>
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
			global::Twilio.IPMessaging.Impl.ChannelImpl __this = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.Impl.ChannelImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Hands back a local reference to the Java peer of the managed Status object.
			return JNIEnv.ToLocalJniHandle (__this.Status);
		}
#pragma warning restore 0169

		static IntPtr id_getStatus;
		/// <summary>
		/// Channel$ChannelStatus is a nested Java type; the result is a wrapper object made by
		/// GetObject, not a C# enum value.
		/// </summary>
		public virtual unsafe global::Twilio.IPMessaging.ChannelChannelStatus Status {
			[global::Android.Runtime.Register ("getStatus", "()Lcom/twilio/ipmessaging/Channel$ChannelStatus;", "GetGetStatusHandler")]
			get {
				if (id_getStatus == IntPtr.Zero)
					id_getStatus = JNIEnv.GetMethodID (class_ref, "getStatus", "()Lcom/twilio/ipmessaging/Channel$ChannelStatus;");
				try {

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.ChannelChannelStatus> (JNIEnv.CallObjectMethod  (Handle, id_getStatus), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.ChannelChannelStatus> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getStatus", "()Lcom/twilio/ipmessaging/Channel$ChannelStatus;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate holder for Java calls to getType.
		/// </summary>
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
			global::Twilio.IPMessaging.Impl.ChannelImpl __this = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.Impl.ChannelImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Type);
		}
#pragma warning restore 0169

		static IntPtr id_getType;
		/// <summary>
		/// This is the Java getType property of the channel, separate from the GetType() calls that
		/// pick the dispatch path inside every member here.
		/// </summary>
		public virtual unsafe global::Twilio.IPMessaging.ChannelChannelType Type {
			[global::Android.Runtime.Register ("getType", "()Lcom/twilio/ipmessaging/Channel$ChannelType;", "GetGetTypeHandler")]
			get {
				if (id_getType == IntPtr.Zero)
					id_getType = JNIEnv.GetMethodID (class_ref, "getType", "()Lcom/twilio/ipmessaging/Channel$ChannelType;");
				try {

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.ChannelChannelType> (JNIEnv.CallObjectMethod  (Handle, id_getType), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.ChannelChannelType> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getType", "()Lcom/twilio/ipmessaging/Channel$ChannelType;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate holder for Java calls to getUniqueName.
		/// </summary>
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
			global::Twilio.IPMessaging.Impl.ChannelImpl __this = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.Impl.ChannelImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.UniqueName);
		}
#pragma warning restore 0169

		static IntPtr id_getUniqueName;
		/// <summary>
		/// String-valued like FriendlyName and Sid.
		/// </summary>
		public virtual unsafe string UniqueName {
			[global::Android.Runtime.Register ("getUniqueName", "()Ljava/lang/String;", "GetGetUniqueNameHandler")]
			get {
				if (id_getUniqueName == IntPtr.Zero)
					id_getUniqueName = JNIEnv.GetMethodID (class_ref, "getUniqueName", "()Ljava/lang/String;");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getUniqueName), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getUniqueName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate holder for Java calls to declineInvitation with a status listener.
		/// </summary>
		static Delegate cb_declineInvitation_Lcom_twilio_ipmessaging_Constants_StatusListener_;
#pragma warning disable 0169
		static Delegate GetDeclineInvitation_Lcom_twilio_ipmessaging_Constants_StatusListener_Handler ()
		{
			if (cb_declineInvitation_Lcom_twilio_ipmessaging_Constants_StatusListener_ == null)
				cb_declineInvitation_Lcom_twilio_ipmessaging_Constants_StatusListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DeclineInvitation_Lcom_twilio_ipmessaging_Constants_StatusListener_);
			return cb_declineInvitation_Lcom_twilio_ipmessaging_Constants_StatusListener_;
		}

		/// <summary>
		/// Forwards Java declineInvitation calls to the managed DeclineInvitation. The Java
		/// listener arrives wrapped as ConstantsStatusListener, and its reference stays with the
		/// caller.
		/// </summary>
		static void n_DeclineInvitation_Lcom_twilio_ipmessaging_Constants_StatusListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_statusListener)
		{
			global::Twilio.IPMessaging.Impl.ChannelImpl __this = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.Impl.ChannelImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Twilio.IPMessaging.ConstantsStatusListener statusListener = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.ConstantsStatusListener> (native_statusListener, JniHandleOwnership.DoNotTransfer);
			__this.DeclineInvitation (statusListener);
		}
#pragma warning restore 0169

		static IntPtr id_declineInvitation_Lcom_twilio_ipmessaging_Constants_StatusListener_;
		/// <summary>
		/// Delegate holder for Java calls to describeContents, part of Android's Parcelable
		/// contract.
		/// </summary>
		static Delegate cb_describeContents;
#pragma warning disable 0169
		static Delegate GetDescribeContentsHandler ()
		{
			if (cb_describeContents == null)
				cb_describeContents = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_DescribeContents);
			return cb_describeContents;
		}

		/// <summary>
		/// Returns a plain int to Java, so no reference handling is involved.
		/// </summary>
		static int n_DescribeContents (IntPtr jnienv, IntPtr native__this)
		{
			global::Twilio.IPMessaging.Impl.ChannelImpl __this = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.Impl.ChannelImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DescribeContents ();
		}
#pragma warning restore 0169

		static IntPtr id_describeContents;
		/// <summary>
		/// Returns the Java describeContents result as an int, through CallIntMethod or its
		/// nonvirtual form, by the same type check as the properties.
		/// </summary>
		[global::Android.Runtime.Register ("describeContents", "()I", "GetDescribeContentsHandler")]
		public virtual unsafe int DescribeContents ()
		{
			if (id_describeContents == IntPtr.Zero)
				id_describeContents = JNIEnv.GetMethodID (class_ref, "describeContents", "()I");
			try {

				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_describeContents);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "describeContents", "()I"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate holder for Java calls to destroy with a status listener.
		/// </summary>
		static Delegate cb_destroy_Lcom_twilio_ipmessaging_Constants_StatusListener_;
#pragma warning disable 0169
		static Delegate GetDestroy_Lcom_twilio_ipmessaging_Constants_StatusListener_Handler ()
		{
			if (cb_destroy_Lcom_twilio_ipmessaging_Constants_StatusListener_ == null)
				cb_destroy_Lcom_twilio_ipmessaging_Constants_StatusListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Destroy_Lcom_twilio_ipmessaging_Constants_StatusListener_);
			return cb_destroy_Lcom_twilio_ipmessaging_Constants_StatusListener_;
		}

		/// <summary>
		/// Forwards Java destroy calls to the managed Destroy with the status listener wrapped for
		/// managed code.
		/// </summary>
		static void n_Destroy_Lcom_twilio_ipmessaging_Constants_StatusListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_statusListener)
		{
			global::Twilio.IPMessaging.Impl.ChannelImpl __this = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.Impl.ChannelImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Twilio.IPMessaging.ConstantsStatusListener statusListener = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.ConstantsStatusListener> (native_statusListener, JniHandleOwnership.DoNotTransfer);
			__this.Destroy (statusListener);
		}
#pragma warning restore 0169

		static IntPtr id_destroy_Lcom_twilio_ipmessaging_Constants_StatusListener_;
		/// <summary>
		/// Delegate holder for Java calls to handleDeleteMessage.
		/// </summary>
		static Delegate cb_handleDeleteMessage_Lcom_twilio_ipmessaging_impl_MessageImpl_;
#pragma warning disable 0169
		static Delegate GetHandleDeleteMessage_Lcom_twilio_ipmessaging_impl_MessageImpl_Handler ()
		{
			if (cb_handleDeleteMessage_Lcom_twilio_ipmessaging_impl_MessageImpl_ == null)
				cb_handleDeleteMessage_Lcom_twilio_ipmessaging_impl_MessageImpl_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_HandleDeleteMessage_Lcom_twilio_ipmessaging_impl_MessageImpl_);
			return cb_handleDeleteMessage_Lcom_twilio_ipmessaging_impl_MessageImpl_;
		}

		/// <summary>
		/// Wraps the Java message as MessageImpl without taking its reference and passes it to the
		/// managed HandleDeleteMessage.
		/// </summary>
		static void n_HandleDeleteMessage_Lcom_twilio_ipmessaging_impl_MessageImpl_ (IntPtr jnienv, IntPtr native__this, IntPtr native_message)
		{
			global::Twilio.IPMessaging.Impl.ChannelImpl __this = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.Impl.ChannelImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Twilio.IPMessaging.Impl.MessageImpl message = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.Impl.MessageImpl> (native_message, JniHandleOwnership.DoNotTransfer);
			__this.HandleDeleteMessage (message);
		}
#pragma warning restore 0169

		static IntPtr id_handleDeleteMessage_Lcom_twilio_ipmessaging_impl_MessageImpl_;
		/// <summary>
		/// Delegate holder for Java calls to handleEditMessage.
		/// </summary>
		static Delegate cb_handleEditMessage_Lcom_twilio_ipmessaging_impl_MessageImpl_;
#pragma warning disable 0169
		static Delegate GetHandleEditMessage_Lcom_twilio_ipmessaging_impl_MessageImpl_Handler ()
		{
			if (cb_handleEditMessage_Lcom_twilio_ipmessaging_impl_MessageImpl_ == null)
				cb_handleEditMessage_Lcom_twilio_ipmessaging_impl_MessageImpl_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_HandleEditMessage_Lcom_twilio_ipmessaging_impl_MessageImpl_);
			return cb_handleEditMessage_Lcom_twilio_ipmessaging_impl_MessageImpl_;
		}

		/// <summary>
		/// Same shape as the delete handler, ending in the managed HandleEditMessage.
		/// </summary>
		static void n_HandleEditMessage_Lcom_twilio_ipmessaging_impl_MessageImpl_ (IntPtr jnienv, IntPtr native__this, IntPtr native_message)
		{
			global::Twilio.IPMessaging.Impl.ChannelImpl __this = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.Impl.ChannelImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Twilio.IPMessaging.Impl.MessageImpl message = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.Impl.MessageImpl> (native_message, JniHandleOwnership.DoNotTransfer);
			__this.HandleEditMessage (message);
		}
#pragma warning restore 0169

		static IntPtr id_handleEditMessage_Lcom_twilio_ipmessaging_impl_MessageImpl_;
		/// <summary>
		/// Delegate holder for Java calls to handleIncomingMessage.
		/// </summary>
		static Delegate cb_handleIncomingMessage_Lcom_twilio_ipmessaging_impl_MessageImpl_;
#pragma warning disable 0169
		static Delegate GetHandleIncomingMessage_Lcom_twilio_ipmessaging_impl_MessageImpl_Handler ()
		{
			if (cb_handleIncomingMessage_Lcom_twilio_ipmessaging_impl_MessageImpl_ == null)
				cb_handleIncomingMessage_Lcom_twilio_ipmessaging_impl_MessageImpl_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_HandleIncomingMessage_Lcom_twilio_ipmessaging_impl_MessageImpl_);
			return cb_handleIncomingMessage_Lcom_twilio_ipmessaging_impl_MessageImpl_;
		}

		/// <summary>
		/// Same shape again, ending in the managed HandleIncomingMessage.
		/// </summary>
		static void n_HandleIncomingMessage_Lcom_twilio_ipmessaging_impl_MessageImpl_ (IntPtr jnienv, IntPtr native__this, IntPtr native_message)
		{
			global::Twilio.IPMessaging.Impl.ChannelImpl __this = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.Impl.ChannelImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Twilio.IPMessaging.Impl.MessageImpl message = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.Impl.MessageImpl> (native_message, JniHandleOwnership.DoNotTransfer);
			__this.HandleIncomingMessage (message);
		}
#pragma warning restore 0169

		static IntPtr id_handleIncomingMessage_Lcom_twilio_ipmessaging_impl_MessageImpl_;
		/// <summary>
		/// Delegate holder for Java calls to handleOnChannelSync, whose argument is itself a
		/// ChannelImpl.
		/// </summary>
		static Delegate cb_handleOnChannelSync_Lcom_twilio_ipmessaging_impl_ChannelImpl_;
#pragma warning disable 0169
		static Delegate GetHandleOnChannelSync_Lcom_twilio_ipmessaging_impl_ChannelImpl_Handler ()
		{
			if (cb_handleOnChannelSync_Lcom_twilio_ipmessaging_impl_ChannelImpl_ == null)
				cb_handleOnChannelSync_Lcom_twilio_ipmessaging_impl_ChannelImpl_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_HandleOnChannelSync_Lcom_twilio_ipmessaging_impl_ChannelImpl_);
			return cb_handleOnChannelSync_Lcom_twilio_ipmessaging_impl_ChannelImpl_;
		}

		/// <summary>
		/// The channel argument gets its own wrapper; it may or may not refer to the same Java
		/// object as __this.
		/// </summary>
		static void n_HandleOnChannelSync_Lcom_twilio_ipmessaging_impl_ChannelImpl_ (IntPtr jnienv, IntPtr native__this, IntPtr native_channel)
		{
			global::Twilio.IPMessaging.Impl.ChannelImpl __this = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.Impl.ChannelImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Twilio.IPMessaging.Impl.ChannelImpl channel = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.Impl.ChannelImpl> (native_channel, JniHandleOwnership.DoNotTransfer);
			__this.HandleOnChannelSync (channel);
		}
#pragma warning restore 0169

		static IntPtr id_handleOnChannelSync_Lcom_twilio_ipmessaging_impl_ChannelImpl_;
		/// <summary>
		/// Delegate holder for Java calls to handleOnMemberChange.
		/// </summary>
		static Delegate cb_handleOnMemberChange_Lcom_twilio_ipmessaging_Member_;
#pragma warning disable 0169
		static Delegate GetHandleOnMemberChange_Lcom_twilio_ipmessaging_Member_Handler ()
		{
			if (cb_handleOnMemberChange_Lcom_twilio_ipmessaging_Member_ == null)
				cb_handleOnMemberChange_Lcom_twilio_ipmessaging_Member_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_HandleOnMemberChange_Lcom_twilio_ipmessaging_Member_);
			return cb_handleOnMemberChange_Lcom_twilio_ipmessaging_Member_;
		}

		/// <summary>
		/// The member is wrapped through the IMember interface, not a concrete class.
		/// </summary>
		static void n_HandleOnMemberChange_Lcom_twilio_ipmessaging_Member_ (IntPtr jnienv, IntPtr native__this, IntPtr native_member)
		{
			global::Twilio.IPMessaging.Impl.ChannelImpl __this = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.Impl.ChannelImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Twilio.IPMessaging.IMember member = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.IMember> (native_member, JniHandleOwnership.DoNotTransfer);
			__this.HandleOnMemberChange (member);
		}
#pragma warning restore 0169

		static IntPtr id_handleOnMemberChange_Lcom_twilio_ipmessaging_Member_;
		/// <summary>
		/// Delegate holder for Java calls to handleOnMemberDelete.
		/// </summary>
		static Delegate cb_handleOnMemberDelete_Lcom_twilio_ipmessaging_Member_;
#pragma warning disable 0169
		static Delegate GetHandleOnMemberDelete_Lcom_twilio_ipmessaging_Member_Handler ()
		{
			if (cb_handleOnMemberDelete_Lcom_twilio_ipmessaging_Member_ == null)
				cb_handleOnMemberDelete_Lcom_twilio_ipmessaging_Member_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_HandleOnMemberDelete_Lcom_twilio_ipmessaging_Member_);
			return cb_handleOnMemberDelete_Lcom_twilio_ipmessaging_Member_;
		}

		/// <summary>
		/// Same member wrapping as the change handler, ending in HandleOnMemberDelete.
		/// </summary>
		static void n_HandleOnMemberDelete_Lcom_twilio_ipmessaging_Member_ (IntPtr jnienv, IntPtr native__this, IntPtr native_member)
		{
			global::Twilio.IPMessaging.Impl.ChannelImpl __this = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.Impl.ChannelImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Twilio.IPMessaging.IMember member = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.IMember> (native_member, JniHandleOwnership.DoNotTransfer);
			__this.HandleOnMemberDelete (member);
		}
#pragma warning restore 0169

		static IntPtr id_handleOnMemberDelete_Lcom_twilio_ipmessaging_Member_;
		/// <summary>
		/// Delegate holder for Java calls to handleOnMemberJoin.
		/// </summary>
		static Delegate cb_handleOnMemberJoin_Lcom_twilio_ipmessaging_Member_;
#pragma warning disable 0169
		static Delegate GetHandleOnMemberJoin_Lcom_twilio_ipmessaging_Member_Handler ()
		{
			if (cb_handleOnMemberJoin_Lcom_twilio_ipmessaging_Member_ == null)
				cb_handleOnMemberJoin_Lcom_twilio_ipmessaging_Member_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_HandleOnMemberJoin_Lcom_twilio_ipmessaging_Member_);
			return cb_handleOnMemberJoin_Lcom_twilio_ipmessaging_Member_;
		}

		/// <summary>
		/// Forwards the wrapped member to HandleOnMemberJoin.
		/// </summary>
		static void n_HandleOnMemberJoin_Lcom_twilio_ipmessaging_Member_ (IntPtr jnienv, IntPtr native__this, IntPtr native_member)
		{
			global::Twilio.IPMessaging.Impl.ChannelImpl __this = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.Impl.ChannelImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Twilio.IPMessaging.IMember member = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.IMember> (native_member, JniHandleOwnership.DoNotTransfer);
			__this.HandleOnMemberJoin (member);
		}
#pragma warning restore 0169

		static IntPtr id_handleOnMemberJoin_Lcom_twilio_ipmessaging_Member_;
		/// <summary>
		/// Delegate holder for Java calls to handleOnTypingEnded.
		/// </summary>
		static Delegate cb_handleOnTypingEnded_Lcom_twilio_ipmessaging_Member_;
#pragma warning disable 0169
		static Delegate GetHandleOnTypingEnded_Lcom_twilio_ipmessaging_Member_Handler ()
		{
			if (cb_handleOnTypingEnded_Lcom_twilio_ipmessaging_Member_ == null)
				cb_handleOnTypingEnded_Lcom_twilio_ipmessaging_Member_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_HandleOnTypingEnded_Lcom_twilio_ipmessaging_Member_);
			return cb_handleOnTypingEnded_Lcom_twilio_ipmessaging_Member_;
		}

		/// <summary>
		/// Forwards the wrapped member to HandleOnTypingEnded.
		/// </summary>
		static void n_HandleOnTypingEnded_Lcom_twilio_ipmessaging_Member_ (IntPtr jnienv, IntPtr native__this, IntPtr native_member)
		{
			global::Twilio.IPMessaging.Impl.ChannelImpl __this = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.Impl.ChannelImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Twilio.IPMessaging.IMember member = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.IMember> (native_member, JniHandleOwnership.DoNotTransfer);
			__this.HandleOnTypingEnded (member);
		}
#pragma warning restore 0169

		static IntPtr id_handleOnTypingEnded_Lcom_twilio_ipmessaging_Member_;
		/// <summary>
		/// Delegate holder for Java calls to handleOnTypingStarted.
		/// </summary>
		static Delegate cb_handleOnTypingStarted_Lcom_twilio_ipmessaging_Member_;
#pragma warning disable 0169
		static Delegate GetHandleOnTypingStarted_Lcom_twilio_ipmessaging_Member_Handler ()
		{
			if (cb_handleOnTypingStarted_Lcom_twilio_ipmessaging_Member_ == null)
				cb_handleOnTypingStarted_Lcom_twilio_ipmessaging_Member_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_HandleOnTypingStarted_Lcom_twilio_ipmessaging_Member_);
			return cb_handleOnTypingStarted_Lcom_twilio_ipmessaging_Member_;
		}

		/// <summary>
		/// Forwards the wrapped member to HandleOnTypingStarted.
		/// </summary>
		static void n_HandleOnTypingStarted_Lcom_twilio_ipmessaging_Member_ (IntPtr jnienv, IntPtr native__this, IntPtr native_member)
		{
			global::Twilio.IPMessaging.Impl.ChannelImpl __this = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.Impl.ChannelImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Twilio.IPMessaging.IMember member = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.IMember> (native_member, JniHandleOwnership.DoNotTransfer);
			__this.HandleOnTypingStarted (member);
		}
#pragma warning restore 0169

		static IntPtr id_handleOnTypingStarted_Lcom_twilio_ipmessaging_Member_;
		/// <summary>
		/// Delegate holder for Java calls to join with a status listener.
		/// </summary>
		static Delegate cb_join_Lcom_twilio_ipmessaging_Constants_StatusListener_;
#pragma warning disable 0169
		static Delegate GetJoin_Lcom_twilio_ipmessaging_Constants_StatusListener_Handler ()
		{
			if (cb_join_Lcom_twilio_ipmessaging_Constants_StatusListener_ == null)
				cb_join_Lcom_twilio_ipmessaging_Constants_StatusListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Join_Lcom_twilio_ipmessaging_Constants_StatusListener_);
			return cb_join_Lcom_twilio_ipmessaging_Constants_StatusListener_;
		}

		/// <summary>
		/// Forwards Java join calls to the managed Join.
		/// </summary>
		static void n_Join_Lcom_twilio_ipmessaging_Constants_StatusListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_statusListener)
		{
			global::Twilio.IPMessaging.Impl.ChannelImpl __this = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.Impl.ChannelImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Twilio.IPMessaging.ConstantsStatusListener statusListener = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.ConstantsStatusListener> (native_statusListener, JniHandleOwnership.DoNotTransfer);
			__this.Join (statusListener);
		}
#pragma warning restore 0169

		static IntPtr id_join_Lcom_twilio_ipmessaging_Constants_StatusListener_;
		/// <summary>
		/// Delegate holder for Java calls to leave with a status listener.
		/// </summary>
		static Delegate cb_leave_Lcom_twilio_ipmessaging_Constants_StatusListener_;
#pragma warning disable 0169
		static Delegate GetLeave_Lcom_twilio_ipmessaging_Constants_StatusListener_Handler ()
		{
			if (cb_leave_Lcom_twilio_ipmessaging_Constants_StatusListener_ == null)
				cb_leave_Lcom_twilio_ipmessaging_Constants_StatusListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Leave_Lcom_twilio_ipmessaging_Constants_StatusListener_);
			return cb_leave_Lcom_twilio_ipmessaging_Constants_StatusListener_;
		}

		/// <summary>
		/// Forwards Java leave calls to the managed Leave.
		/// </summary>
		static void n_Leave_Lcom_twilio_ipmessaging_Constants_StatusListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_statusListener)
		{
			global::Twilio.IPMessaging.Impl.ChannelImpl __this = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.Impl.ChannelImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Twilio.IPMessaging.ConstantsStatusListener statusListener = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.ConstantsStatusListener> (native_statusListener, JniHandleOwnership.DoNotTransfer);
			__this.Leave (statusListener);
		}
#pragma warning restore 0169

		static IntPtr id_leave_Lcom_twilio_ipmessaging_Constants_StatusListener_;
		/// <summary>
		/// Delegate holder for Java calls to setAttributes. This delegate takes two reference
		/// arguments after env and this, so it is an Action over four IntPtrs.
		/// </summary>
		static Delegate cb_setAttributes_Ljava_util_Map_Lcom_twilio_ipmessaging_Constants_StatusListener_;
#pragma warning disable 0169
		static Delegate GetSetAttributes_Ljava_util_Map_Lcom_twilio_ipmessaging_Constants_StatusListener_Handler ()
		{
			if (cb_setAttributes_Ljava_util_Map_Lcom_twilio_ipmessaging_Constants_StatusListener_ == null)
				cb_setAttributes_Ljava_util_Map_Lcom_twilio_ipmessaging_Constants_StatusListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetAttributes_Ljava_util_Map_Lcom_twilio_ipmessaging_Constants_StatusListener_);
			return cb_setAttributes_Ljava_util_Map_Lcom_twilio_ipmessaging_Constants_StatusListener_;
		}

		/// <summary>
		/// Both arguments are borrowed from the Java caller. The Map becomes a managed dictionary
		/// wrapper and the listener a ConstantsStatusListener, then both go to the managed
		/// SetAttributes.
		/// </summary>
		static void n_SetAttributes_Ljava_util_Map_Lcom_twilio_ipmessaging_Constants_StatusListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_updatedAttributes, IntPtr native_listener)
		{
			global::Twilio.IPMessaging.Impl.ChannelImpl __this = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.Impl.ChannelImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IDictionary<string, string> updatedAttributes = (global::System.Collections.Generic.IDictionary<string, string>)global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_updatedAttributes, JniHandleOwnership.DoNotTransfer);
			global::Twilio.IPMessaging.ConstantsStatusListener listener = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.ConstantsStatusListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.SetAttributes (updatedAttributes, listener);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID slot for setAttributes(Map, StatusListener).
		/// </summary>
		static IntPtr id_setAttributes_Ljava_util_Map_Lcom_twilio_ipmessaging_Constants_StatusListener_;
		/// <summary>
		/// Delegate holder for Java calls to setFriendlyName with a status listener.
		/// </summary>
		static Delegate cb_setFriendlyName_Ljava_lang_String_Lcom_twilio_ipmessaging_Constants_StatusListener_;
#pragma warning disable 0169
		static Delegate GetSetFriendlyName_Ljava_lang_String_Lcom_twilio_ipmessaging_Constants_StatusListener_Handler ()
		{
			if (cb_setFriendlyName_Ljava_lang_String_Lcom_twilio_ipmessaging_Constants_StatusListener_ == null)
				cb_setFriendlyName_Ljava_lang_String_Lcom_twilio_ipmessaging_Constants_StatusListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetFriendlyName_Ljava_lang_String_Lcom_twilio_ipmessaging_Constants_StatusListener_);
			return cb_setFriendlyName_Ljava_lang_String_Lcom_twilio_ipmessaging_Constants_StatusListener_;
		}

		/// <summary>
		/// The Java string is copied into a managed string with DoNotTransfer, leaving its
		/// reference to the caller, before both values go to SetFriendlyName.
		/// </summary>
		static void n_SetFriendlyName_Ljava_lang_String_Lcom_twilio_ipmessaging_Constants_StatusListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_friendlyName, IntPtr native_listener)
		{
			global::Twilio.IPMessaging.Impl.ChannelImpl __this = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.Impl.ChannelImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string friendlyName = JNIEnv.GetString (native_friendlyName, JniHandleOwnership.DoNotTransfer);
			global::Twilio.IPMessaging.ConstantsStatusListener listener = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.ConstantsStatusListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.SetFriendlyName (friendlyName, listener);
		}
#pragma warning restore 0169

		static IntPtr id_setFriendlyName_Ljava_lang_String_Lcom_twilio_ipmessaging_Constants_StatusListener_;
		/// <summary>
		/// Delegate holder for Java calls to setTwilioIPMessagingClient.
		/// </summary>
		static Delegate cb_setTwilioIPMessagingClient_Lcom_twilio_ipmessaging_impl_TwilioIPMessagingClientImpl_;
#pragma warning disable 0169
		static Delegate GetSetTwilioIPMessagingClient_Lcom_twilio_ipmessaging_impl_TwilioIPMessagingClientImpl_Handler ()
		{
			if (cb_setTwilioIPMessagingClient_Lcom_twilio_ipmessaging_impl_TwilioIPMessagingClientImpl_ == null)
				cb_setTwilioIPMessagingClient_Lcom_twilio_ipmessaging_impl_TwilioIPMessagingClientImpl_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTwilioIPMessagingClient_Lcom_twilio_ipmessaging_impl_TwilioIPMessagingClientImpl_);
			return cb_setTwilioIPMessagingClient_Lcom_twilio_ipmessaging_impl_TwilioIPMessagingClientImpl_;
		}

		/// <summary>
		/// Wraps the client argument as its concrete managed class and forwards it to
		/// SetTwilioIPMessagingClient.
		/// </summary>
		static void n_SetTwilioIPMessagingClient_Lcom_twilio_ipmessaging_impl_TwilioIPMessagingClientImpl_ (IntPtr jnienv, IntPtr native__this, IntPtr native_twilioIpmClient)
		{
			global::Twilio.IPMessaging.Impl.ChannelImpl __this = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.Impl.ChannelImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Twilio.IPMessaging.Impl.TwilioIPMessagingClientImpl twilioIpmClient = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.Impl.TwilioIPMessagingClientImpl> (native_twilioIpmClient, JniHandleOwnership.DoNotTransfer);
			__this.SetTwilioIPMessagingClient (twilioIpmClient);
		}
#pragma warning restore 0169

		static IntPtr id_setTwilioIPMessagingClient_Lcom_twilio_ipmessaging_impl_TwilioIPMessagingClientImpl_;
		/// <summary>
		/// Delegate holder for Java calls to setUniqueName with a status listener.
		/// </summary>
		static Delegate cb_setUniqueName_Ljava_lang_String_Lcom_twilio_ipmessaging_Constants_StatusListener_;
#pragma warning disable 0169
		static Delegate GetSetUniqueName_Ljava_lang_String_Lcom_twilio_ipmessaging_Constants_StatusListener_Handler ()
		{
			if (cb_setUniqueName_Ljava_lang_String_Lcom_twilio_ipmessaging_Constants_StatusListener_ == null)
				cb_setUniqueName_Ljava_lang_String_Lcom_twilio_ipmessaging_Constants_StatusListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetUniqueName_Ljava_lang_String_Lcom_twilio_ipmessaging_Constants_StatusListener_);
			return cb_setUniqueName_Ljava_lang_String_Lcom_twilio_ipmessaging_Constants_StatusListener_;
		}

		/// <summary>
		/// Same conversion as setFriendlyName, ending in SetUniqueName.
		/// </summary>
		static void n_SetUniqueName_Ljava_lang_String_Lcom_twilio_ipmessaging_Constants_StatusListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_uniqueName, IntPtr native_listener)
		{
			global::Twilio.IPMessaging.Impl.ChannelImpl __this = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.Impl.ChannelImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string uniqueName = JNIEnv.GetString (native_uniqueName, JniHandleOwnership.DoNotTransfer);
			global::Twilio.IPMessaging.ConstantsStatusListener listener = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.ConstantsStatusListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.SetUniqueName (uniqueName, listener);
		}
#pragma warning restore 0169

		static IntPtr id_setUniqueName_Ljava_lang_String_Lcom_twilio_ipmessaging_Constants_StatusListener_;
		/// <summary>
		/// Delegate holder for Java calls to typing; its delegate takes only env and this.
		/// </summary>
		static Delegate cb_typing;
#pragma warning disable 0169
		static Delegate GetTypingHandler ()
		{
			if (cb_typing == null)
				cb_typing = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Typing);
			return cb_typing;
		}

		static void n_Typing (IntPtr jnienv, IntPtr native__this)
		{
			global::Twilio.IPMessaging.Impl.ChannelImpl __this = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.Impl.ChannelImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Typing ();
		}
#pragma warning restore 0169

		static IntPtr id_typing;
		/// <summary>
		/// Calls Java typing() with no arguments and no result. The same type check picks
		/// CallVoidMethod or the nonvirtual form on ChannelImpl's class.
		/// </summary>
		[global::Android.Runtime.Register ("typing", "()V", "GetTypingHandler")]
		public virtual unsafe void Typing ()
		{
			if (id_typing == IntPtr.Zero)
				id_typing = JNIEnv.GetMethodID (class_ref, "typing", "()V");
			try {

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_typing);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "typing", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate holder for Java calls to writeToParcel. Its delegate carries a Parcel reference
		/// and an int of flags.
		/// </summary>
		static Delegate cb_writeToParcel_Landroid_os_Parcel_I;
#pragma warning disable 0169
		static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler ()
		{
			if (cb_writeToParcel_Landroid_os_Parcel_I == null)
				cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_WriteToParcel_Landroid_os_Parcel_I);
			return cb_writeToParcel_Landroid_os_Parcel_I;
		}

		/// <summary>
		/// Part of the Parcelable contract: Java asks the object to write itself into dest, and the
		/// managed WriteToParcel receives the wrapped Parcel.
		/// </summary>
		static void n_WriteToParcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, IntPtr native_dest, int native_flags)
		{
			global::Twilio.IPMessaging.Impl.ChannelImpl __this = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.Impl.ChannelImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Parcel dest = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_dest, JniHandleOwnership.DoNotTransfer);
			// The Java int is cast straight to the enum. For example, 1 (Android's
			// PARCELABLE_WRITE_RETURN_VALUE) becomes ParcelableWriteFlags.ReturnValue, and 0 means
			// no flags.
			global::Android.OS.ParcelableWriteFlags flags = (global::Android.OS.ParcelableWriteFlags) native_flags;
			__this.WriteToParcel (dest, flags);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID slot for writeToParcel(Parcel, int).
		/// </summary>
		static IntPtr id_writeToParcel_Landroid_os_Parcel_I;
		/// <summary>
		/// Reads the static CREATOR field that Android's Parcelable contract uses to rebuild
		/// instances from a Parcel. Only the field ID is cached; the field itself is fetched and
		/// wrapped on every read.
		/// </summary>
		public static unsafe global::Android.OS.IParcelableCreator Creator {
			[global::Android.Runtime.Register ("CREATOR")]
			get {
				if (CREATOR_jfieldId == IntPtr.Zero)
					CREATOR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CREATOR", "Landroid/os/Parcelable$Creator;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CREATOR_jfieldId);
				// GetStaticObjectField returns a new local reference, which TransferLocalRef gives
				// to the wrapper to release.
				return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Exposes the Java instance field nativeChannelContextHandle (type J, a long) to
		/// subclasses. It reads and writes the field itself, so no Java method or override runs.
		/// </summary>
		[global::Android.Runtime.Register ("nativeChannelContextHandle")]
		protected unsafe long NativeChannelContextHandle {
			get {
				if (nativeChannelContextHandle_jfieldId == IntPtr.Zero)
					nativeChannelContextHandle_jfieldId = JNIEnv.GetFieldID (class_ref, "nativeChannelContextHandle", "J");
				// Reads the field from this instance's Handle, so each wrapper sees its own Java
				// object's value.
				return JNIEnv.GetLongField (Handle, nativeChannelContextHandle_jfieldId);
			}
			set {
				if (nativeChannelContextHandle_jfieldId == IntPtr.Zero)
					nativeChannelContextHandle_jfieldId = JNIEnv.GetFieldID (class_ref, "nativeChannelContextHandle", "J");
				try {
					// Writes the long straight into the Java field, so Java code reading the field
					// afterwards sees the new value.
					JNIEnv.SetField (Handle, nativeChannelContextHandle_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// FindClass with ref java_class_handle looks the class up once, stores a global reference
		/// there and returns that on later reads; every cached ID in this type is looked up against
		/// it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/twilio/ipmessaging/impl/ChannelImpl", ref java_class_handle);
			}
		}

		/// <summary>
		/// The class used by every nonvirtual branch, so those calls run ChannelImpl's own Java
		/// implementation.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// The type compared with GetType() in every member; only an exact ChannelImpl takes the
		/// virtual JNI path.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (ChannelImpl); }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object. transfer says whether the wrapper
		/// takes over javaReference or leaves it with its caller, as the DoNotTransfer uses above
		/// do.
		/// </summary>
		protected ChannelImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Subscribing goes through EventHelper. If weak_implementor___SetListener holds no live
		/// implementor, __CreateIChannelListenerImplementor makes one and the (v) lambda installs
		/// it through the Listener setter. The handler is then added to that implementor's
		/// OnAttributesChangeHandler.
		/// </summary>
		public event EventHandler<global::Twilio.IPMessaging.AttributesChangeEventArgs> AttributesChange {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Twilio.IPMessaging.IChannelListener, global::Twilio.IPMessaging.IChannelListenerImplementor>(
						ref weak_implementor___SetListener,
						__CreateIChannelListenerImplementor,
						(v) => { Listener = v; },
						(h) => {h.OnAttributesChangeHandler += value;}
				);
			}
			// Removing detaches the handler. When __IsEmpty reports the implementor has nothing
			// left, the (v) lambda sets Listener to null, which calls setListener with null.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Twilio.IPMessaging.IChannelListener, global::Twilio.IPMessaging.IChannelListenerImplementor>(
						ref weak_implementor___SetListener,
						global::Twilio.IPMessaging.IChannelListenerImplementor.__IsEmpty,
						(v) => { Listener = null; },
						(h) => { h.OnAttributesChangeHandler -= value; }
				);
			}
		}

		/// <summary>
		/// Shares the single implementor with the other nine events. For example, adding MemberJoin
		/// and then MessageAdd creates one implementor and calls the setter once; removing both
		/// empties it and sets Listener to null.
		/// </summary>
		public event EventHandler<global::Twilio.IPMessaging.ChannelHistoryLoadedEventArgs> ChannelHistoryLoaded {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Twilio.IPMessaging.IChannelListener, global::Twilio.IPMessaging.IChannelListenerImplementor>(
						ref weak_implementor___SetListener,
						__CreateIChannelListenerImplementor,
						(v) => { Listener = v; },
						(h) => {h.OnChannelHistoryLoadedHandler += value;}
				);
			}
			// Detaches from OnChannelHistoryLoadedHandler; the listener is cleared only when no
			// event still uses the implementor.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Twilio.IPMessaging.IChannelListener, global::Twilio.IPMessaging.IChannelListenerImplementor>(
						ref weak_implementor___SetListener,
						global::Twilio.IPMessaging.IChannelListenerImplementor.__IsEmpty,
						(v) => { Listener = null; },
						(h) => { h.OnChannelHistoryLoadedHandler -= value; }
				);
			}
		}

		/// <summary>
		/// Same add path, attaching to OnMemberChangeHandler. These events are fed through the Java
		/// listener, and the handleOnMember methods above are a separate entry point.
		/// </summary>
		public event EventHandler<global::Twilio.IPMessaging.MemberChangeEventArgs> MemberChange {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Twilio.IPMessaging.IChannelListener, global::Twilio.IPMessaging.IChannelListenerImplementor>(
						ref weak_implementor___SetListener,
						__CreateIChannelListenerImplementor,
						(v) => { Listener = v; },
						(h) => {h.OnMemberChangeHandler += value;}
				);
			}
			// Same removal rule: Listener stays set while any other event on the implementor still
			// has handlers.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Twilio.IPMessaging.IChannelListener, global::Twilio.IPMessaging.IChannelListenerImplementor>(
						ref weak_implementor___SetListener,
						global::Twilio.IPMessaging.IChannelListenerImplementor.__IsEmpty,
						(v) => { Listener = null; },
						(h) => { h.OnMemberChangeHandler -= value; }
				);
			}
		}

		/// <summary>
		/// Same add path, attaching to OnMemberDeleteHandler.
		/// </summary>
		public event EventHandler<global::Twilio.IPMessaging.MemberDeleteEventArgs> MemberDelete {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Twilio.IPMessaging.IChannelListener, global::Twilio.IPMessaging.IChannelListenerImplementor>(
						ref weak_implementor___SetListener,
						__CreateIChannelListenerImplementor,
						(v) => { Listener = v; },
						(h) => {h.OnMemberDeleteHandler += value;}
				);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Twilio.IPMessaging.IChannelListener, global::Twilio.IPMessaging.IChannelListenerImplementor>(
						ref weak_implementor___SetListener,
						global::Twilio.IPMessaging.IChannelListenerImplementor.__IsEmpty,
						(v) => { Listener = null; },
						(h) => { h.OnMemberDeleteHandler -= value; }
				);
			}
		}

		/// <summary>
		/// Same add path, attaching to OnMemberJoinHandler.
		/// </summary>
		public event EventHandler<global::Twilio.IPMessaging.MemberJoinEventArgs> MemberJoin {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Twilio.IPMessaging.IChannelListener, global::Twilio.IPMessaging.IChannelListenerImplementor>(
						ref weak_implementor___SetListener,
						__CreateIChannelListenerImplementor,
						(v) => { Listener = v; },
						(h) => {h.OnMemberJoinHandler += value;}
				);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Twilio.IPMessaging.IChannelListener, global::Twilio.IPMessaging.IChannelListenerImplementor>(
						ref weak_implementor___SetListener,
						global::Twilio.IPMessaging.IChannelListenerImplementor.__IsEmpty,
						(v) => { Listener = null; },
						(h) => { h.OnMemberJoinHandler -= value; }
				);
			}
		}

		/// <summary>
		/// Same add path, attaching to OnMessageAddHandler.
		/// </summary>
		public event EventHandler<global::Twilio.IPMessaging.MessageAddEventArgs> MessageAdd {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Twilio.IPMessaging.IChannelListener, global::Twilio.IPMessaging.IChannelListenerImplementor>(
						ref weak_implementor___SetListener,
						__CreateIChannelListenerImplementor,
						(v) => { Listener = v; },
						(h) => {h.OnMessageAddHandler += value;}
				);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Twilio.IPMessaging.IChannelListener, global::Twilio.IPMessaging.IChannelListenerImplementor>(
						ref weak_implementor___SetListener,
						global::Twilio.IPMessaging.IChannelListenerImplementor.__IsEmpty,
						(v) => { Listener = null; },
						(h) => { h.OnMessageAddHandler -= value; }
				);
			}
		}

		/// <summary>
		/// Same add path, attaching to OnMessageChangeHandler.
		/// </summary>
		public event EventHandler<global::Twilio.IPMessaging.MessageChangeEventArgs> MessageChange {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Twilio.IPMessaging.IChannelListener, global::Twilio.IPMessaging.IChannelListenerImplementor>(
						ref weak_implementor___SetListener,
						__CreateIChannelListenerImplementor,
						(v) => { Listener = v; },
						(h) => {h.OnMessageChangeHandler += value;}
				);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Twilio.IPMessaging.IChannelListener, global::Twilio.IPMessaging.IChannelListenerImplementor>(
						ref weak_implementor___SetListener,
						global::Twilio.IPMessaging.IChannelListenerImplementor.__IsEmpty,
						(v) => { Listener = null; },
						(h) => { h.OnMessageChangeHandler -= value; }
				);
			}
		}

		/// <summary>
		/// Same add path, attaching to OnMessageDeleteHandler.
		/// </summary>
		public event EventHandler<global::Twilio.IPMessaging.MessageDeleteEventArgs> MessageDelete {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Twilio.IPMessaging.IChannelListener, global::Twilio.IPMessaging.IChannelListenerImplementor>(
						ref weak_implementor___SetListener,
						__CreateIChannelListenerImplementor,
						(v) => { Listener = v; },
						(h) => {h.OnMessageDeleteHandler += value;}
				);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Twilio.IPMessaging.IChannelListener, global::Twilio.IPMessaging.IChannelListenerImplementor>(
						ref weak_implementor___SetListener,
						global::Twilio.IPMessaging.IChannelListenerImplementor.__IsEmpty,
						(v) => { Listener = null; },
						(h) => { h.OnMessageDeleteHandler -= value; }
				);
			}
		}

		/// <summary>
		/// Same add path, attaching to OnTypingEndedHandler.
		/// </summary>
		public event EventHandler<global::Twilio.IPMessaging.TypingEndedEventArgs> TypingEnded {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Twilio.IPMessaging.IChannelListener, global::Twilio.IPMessaging.IChannelListenerImplementor>(
						ref weak_implementor___SetListener,
						__CreateIChannelListenerImplementor,
						(v) => { Listener = v; },
						(h) => {h.OnTypingEndedHandler += value;}
				);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Twilio.IPMessaging.IChannelListener, global::Twilio.IPMessaging.IChannelListenerImplementor>(
						ref weak_implementor___SetListener,
						global::Twilio.IPMessaging.IChannelListenerImplementor.__IsEmpty,
						(v) => { Listener = null; },
						(h) => { h.OnTypingEndedHandler -= value; }
				);
			}
		}

		/// <summary>
		/// Same add path, attaching to OnTypingStartedHandler.
		/// </summary>
		public event EventHandler<global::Twilio.IPMessaging.TypingStartedEventArgs> TypingStarted {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Twilio.IPMessaging.IChannelListener, global::Twilio.IPMessaging.IChannelListenerImplementor>(
						ref weak_implementor___SetListener,
						__CreateIChannelListenerImplementor,
						(v) => { Listener = v; },
						(h) => {h.OnTypingStartedHandler += value;}
				);
			}
			// Last of the ten removers; like the rest, it clears Listener only once the shared
			// implementor is empty.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Twilio.IPMessaging.IChannelListener, global::Twilio.IPMessaging.IChannelListenerImplementor>(
						ref weak_implementor___SetListener,
						global::Twilio.IPMessaging.IChannelListenerImplementor.__IsEmpty,
						(v) => { Listener = null; },
						(h) => { h.OnTypingStartedHandler -= value; }
				);
			}
		}

		/// <summary>
		/// Holds the shared implementor weakly, so this wrapper alone does not keep it alive. If it
		/// has been collected, the next subscription creates a fresh one and installs it again
		/// through Listener.
		/// </summary>
		WeakReference weak_implementor___SetListener;

		/// <summary>
		/// Factory handed to EventHelper. It runs only when no live implementor exists and gives
		/// the new one a reference to this channel.
		/// </summary>
		global::Twilio.IPMessaging.IChannelListenerImplementor __CreateIChannelListenerImplementor()
		{
			return new global::Twilio.IPMessaging.IChannelListenerImplementor (this);
		}
	}
}
