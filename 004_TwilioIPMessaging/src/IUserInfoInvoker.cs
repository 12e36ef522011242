/*
 * Wraps a Java object of type com/twilio/ipmessaging/UserInfo so managed code can read and change
 * it through JNI, and also supplies static callbacks that let Java call into a managed IUserInfo.
 * The constructor checks the handle's type and keeps a global reference to the object's runtime
 * class. Each property or setter looks up its Java method ID on first use and caches it on the
 * instance. Getters take ownership of the local reference Java returns. Setters build JNI
 * arguments, make a void call, and free the references they created themselves.
 */
using System;
using Android.Runtime;

namespace Twilio.IPMessaging {
	
	/// <summary>
	/// Binds this invoker to the Java type name; DoNotGenerateAcw means no Java-side wrapper class
	/// is generated, since the Java type already exists.
	/// </summary>
	[global::Android.Runtime.Register ("com/twilio/ipmessaging/UserInfo", DoNotGenerateAcw=true)]
	internal class IUserInfoInvoker : global::Java.Lang.Object, global::Twilio.IPMessaging.IUserInfo {
		
		/// <summary>
		/// Looked up once when the type initializes and shared by all instances; Validate is its
		/// only user.
		/// </summary>
		static IntPtr java_class_ref = global::Android.Runtime.JNIEnv.FindClass ("com/twilio/ipmessaging/UserInfo");
		
		/// <summary>
		/// A global reference to the wrapped object's own class. It is used for every GetMethodID
		/// lookup and as ThresholdClass, and is released in Dispose.
		/// </summary>
		IntPtr class_ref;
		
		/// <summary>
		/// Returns a managed IUserInfo for the handle through the runtime's object lookup, with the
		/// ownership given in transfer; it hides the base GetObject.
		/// </summary>
		public static new Twilio.IPMessaging.IUserInfo GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<Twilio.IPMessaging.IUserInfo> (handle, transfer);
		}
		
		/// <summary>
		/// Called inside the base-constructor argument, so a handle whose object is not an instance
		/// of UserInfo throws InvalidCastException before the base class takes ownership of it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.twilio.ipmessaging.UserInfo"));
			return handle;
		}
		
		/// <summary>
		/// Frees the class global reference, then zeroes it so a second Dispose call does not
		/// delete it again.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}
		
		public IUserInfoInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is only valid for the current JNI
			// frame. Promoting it to a global reference lets class_ref outlive this call, and the
			// local copy is then deleted.
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
			this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}
		
		/// <summary>
		/// Hands the base class the wrapped object's class reference and this invoker type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}
		
		protected override global::System.Type ThresholdType {
			get { return typeof (IUserInfoInvoker); }
		}
		
		/// <summary>
		/// The delegate is built lazily and shared by all instances; only its handler getter below
		/// assigns it.
		/// </summary>
		static Delegate cb_getAttributes;
		IntPtr id_getAttributes;
		#pragma warning disable 0169
		/// <summary>
		/// Wraps n_GetAttributes in a JNI-callable delegate on the first request and returns the
		/// same delegate afterwards.
		/// </summary>
		static Delegate GetGetAttributesHandler ()
		{
			if (cb_getAttributes == null)
				cb_getAttributes = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAttributes);
			return cb_getAttributes;
		}
		
		/// <summary>
		/// Runs in the Java-to-managed direction. It finds the managed object for native__this
		/// without taking ownership, reads Attributes, and returns a new local handle to a Java map
		/// built from the result.
		/// </summary>
		static IntPtr n_GetAttributes (IntPtr jnienv, IntPtr native__this)
		{
			Twilio.IPMessaging.IUserInfo __this = global::Java.Lang.Object.GetObject<Twilio.IPMessaging.IUserInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (__this.Attributes);
		}
		#pragma warning restore 0169
		
		public global::System.Collections.Generic.IDictionary<string, string> Attributes {
			get {
				// The method ID is cached per instance once it is non-zero. The signature string
				// must match the Java method exactly, or the lookup fails.
				if (id_getAttributes == IntPtr.Zero)
					id_getAttributes = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "getAttributes", "()Ljava/util/Map;");
				// TransferLocalRef lets the dictionary wrapper own the local reference that
				// CallObjectMethod returns, so no separate delete is needed here.
				return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (global::Android.Runtime.JNIEnv.CallObjectMethod  (Handle, id_getAttributes), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}
		
		static Delegate cb_getFriendlyName;
		IntPtr id_getFriendlyName;
		#pragma warning disable 0169
		static Delegate GetGetFriendlyNameHandler ()
		{
			if (cb_getFriendlyName == null)
				cb_getFriendlyName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFriendlyName);
			return cb_getFriendlyName;
		}
		
		static IntPtr n_GetFriendlyName (IntPtr jnienv, IntPtr native__this)
		{
			Twilio.IPMessaging.IUserInfo __this = global::Java.Lang.Object.GetObject<Twilio.IPMessaging.IUserInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// NewString makes a Java string local reference, which is handed back to the Java
			// caller as the return value.
			return global::Android.Runtime.JNIEnv.NewString (__this.FriendlyName);
		}
		#pragma warning restore 0169
		
		public string FriendlyName {
			get {
				if (id_getFriendlyName == IntPtr.Zero)
					id_getFriendlyName = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "getFriendlyName", "()Ljava/lang/String;");
				// GetString copies the Java string into a managed string and, under
				// TransferLocalRef, takes over the returned local reference.
				return global::Android.Runtime.JNIEnv.GetString (global::Android.Runtime.JNIEnv.CallObjectMethod  (Handle, id_getFriendlyName), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}
		
		static Delegate cb_getIdentity;
		IntPtr id_getIdentity;
		#pragma warning disable 0169
		static Delegate GetGetIdentityHandler ()
		{
			if (cb_getIdentity == null)
				cb_getIdentity = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetIdentity);
			return cb_getIdentity;
		}
		
		static IntPtr n_GetIdentity (IntPtr jnienv, IntPtr native__this)
		{
			Twilio.IPMessaging.IUserInfo __this = global::Java.Lang.Object.GetObject<Twilio.IPMessaging.IUserInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.NewString (__this.Identity);
		}
		#pragma warning restore 0169
		
		public string Identity {
			get {
				if (id_getIdentity == IntPtr.Zero)
					id_getIdentity = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "getIdentity", "()Ljava/lang/String;");
				return global::Android.Runtime.JNIEnv.GetString (global::Android.Runtime.JNIEnv.CallObjectMethod  (Handle, id_getIdentity), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}
		
		/// <summary>
		/// The long names encode the Java parameter types, so each overload gets its own delegate
		/// and method-ID fields.
		/// </summary>
		static Delegate cb_setAttributes_Ljava_util_Map_Lcom_twilio_ipmessaging_Constants_StatusListener_;
		IntPtr id_setAttributes_Ljava_util_Map_Lcom_twilio_ipmessaging_Constants_StatusListener_;
		#pragma warning disable 0169
		static Delegate GetSetAttributes_Ljava_util_Map_Lcom_twilio_ipmessaging_Constants_StatusListener_Handler ()
		{
			if (cb_setAttributes_Ljava_util_Map_Lcom_twilio_ipmessaging_Constants_StatusListener_ == null)
				cb_setAttributes_Ljava_util_Map_Lcom_twilio_ipmessaging_Constants_StatusListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetAttributes_Ljava_util_Map_Lcom_twilio_ipmessaging_Constants_StatusListener_);
			return cb_setAttributes_Ljava_util_Map_Lcom_twilio_ipmessaging_Constants_StatusListener_;
		}
		
		static void n_SetAttributes_Ljava_util_Map_Lcom_twilio_ipmessaging_Constants_StatusListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			Twilio.IPMessaging.IUserInfo __this = global::Java.Lang.Object.GetObject<Twilio.IPMessaging.IUserInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer is used for both arguments because the references belong to the Java
			// caller and must not be freed here.
			global::System.Collections.Generic.IDictionary<string, string> p0 = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			Twilio.IPMessaging.ConstantsStatusListener p1 = global::Java.Lang.Object.GetObject<Twilio.IPMessaging.ConstantsStatusListener> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.SetAttributes (p0, p1);
		}
		#pragma warning restore 0169
		
		public void SetAttributes (global::System.Collections.Generic.IDictionary<string, string> p0, Twilio.IPMessaging.ConstantsStatusListener p1)
		{
			if (id_setAttributes_Ljava_util_Map_Lcom_twilio_ipmessaging_Constants_StatusListener_ == IntPtr.Zero)
				id_setAttributes_Ljava_util_Map_Lcom_twilio_ipmessaging_Constants_StatusListener_ = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "setAttributes", "(Ljava/util/Map;Lcom/twilio/ipmessaging/Constants$StatusListener;)V");
			// ToLocalJniHandle yields a local reference for the dictionary, which is deleted right
			// after the call.
			IntPtr native_p0 = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (p0);
			// A null listener becomes IntPtr.Zero, which Java sees as null. Otherwise the
			// listener's own handle is passed, and it stays owned by its wrapper.
			IntPtr native_p1 = p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle;
			global::Android.Runtime.JNIEnv.CallVoidMethod  (Handle, id_setAttributes_Ljava_util_Map_Lcom_twilio_ipmessaging_Constants_StatusListener_, new global::Android.Runtime.JValue (native_p0), new global::Android.Runtime.JValue (native_p1));
			// Only native_p0 is deleted, because it is the only reference this method created; the
			// listener handle is left alone.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
		}
		
		static Delegate cb_setFriendlyName_Ljava_lang_String_Lcom_twilio_ipmessaging_Constants_StatusListener_;
		IntPtr id_setFriendlyName_Ljava_lang_String_Lcom_twilio_ipmessaging_Constants_StatusListener_;
		#pragma warning disable 0169
		static Delegate GetSetFriendlyName_Ljava_lang_String_Lcom_twilio_ipmessaging_Constants_StatusListener_Handler ()
		{
			if (cb_setFriendlyName_Ljava_lang_String_Lcom_twilio_ipmessaging_Constants_StatusListener_ == null)
				cb_setFriendlyName_Ljava_lang_String_Lcom_twilio_ipmessaging_Constants_StatusListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetFriendlyName_Ljava_lang_String_Lcom_twilio_ipmessaging_Constants_StatusListener_);
			return cb_setFriendlyName_Ljava_lang_String_Lcom_twilio_ipmessaging_Constants_StatusListener_;
		}
		
		/// <summary>
		/// The same Java-to-managed pattern as attributes, except the first argument is copied into
		/// a managed string without taking its reference.
		/// </summary>
		static void n_SetFriendlyName_Ljava_lang_String_Lcom_twilio_ipmessaging_Constants_StatusListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			Twilio.IPMessaging.IUserInfo __this = global::Java.Lang.Object.GetObject<Twilio.IPMessaging.IUserInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			Twilio.IPMessaging.ConstantsStatusListener p1 = global::Java.Lang.Object.GetObject<Twilio.IPMessaging.ConstantsStatusListener> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.SetFriendlyName (p0, p1);
		}
		#pragma warning restore 0169
		
		public void SetFriendlyName (string p0, Twilio.IPMessaging.ConstantsStatusListener p1)
		{
			if (id_setFriendlyName_Ljava_lang_String_Lcom_twilio_ipmessaging_Constants_StatusListener_ == IntPtr.Zero)
				id_setFriendlyName_Ljava_lang_String_Lcom_twilio_ipmessaging_Constants_StatusListener_ = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "setFriendlyName", "(Ljava/lang/String;Lcom/twilio/ipmessaging/Constants$StatusListener;)V");
			// A null p0 still passes through NewString; the resulting local reference is freed
			// once CallVoidMethod returns.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			IntPtr native_p1 = p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle;
			global::Android.Runtime.JNIEnv.CallVoidMethod  (Handle, id_setFriendlyName_Ljava_lang_String_Lcom_twilio_ipmessaging_Constants_StatusListener_, new global::Android.Runtime.JValue (native_p0), new global::Android.Runtime.JValue (native_p1));
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
		}
		
	}
	
}
