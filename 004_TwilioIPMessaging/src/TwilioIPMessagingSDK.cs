/*
 * Wraps the static Java class com/twilio/ipmessaging/TwilioIPMessagingSDK so managed code can call
 * it through JNI. Each static member gets the Java class from class_ref and looks up its Java
 * method ID only once, keeping it in a static field. It then makes the call with the arguments
 * wrapped in JValue. Client creation and SDK start-up return nothing here, and their outcome goes
 * to the listener argument. The instance constructors matter only when a Java-side object of this
 * class, or of a managed subclass, is needed.
 */
using System;
using Android.Runtime;

namespace Twilio.IPMessaging
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.ipmessaging']/class[@name='TwilioIPMessagingSDK']"
	[global::Android.Runtime.Register ("com/twilio/ipmessaging/TwilioIPMessagingSDK", DoNotGenerateAcw=true)]
	public class TwilioIPMessagingSDK : global::Java.Lang.Object {
		/// <summary>
		/// Cache for the JNI class reference. It stays zero until class_ref first runs FindClass,
		/// which stores the found class here through its ref parameter so later lookups reuse it.
		/// </summary>
		internal static IntPtr java_class_handle;

		/// <summary>
		/// Wraps an existing Java object. The transfer value says whether this wrapper takes over
		/// the given reference or leaves it with the caller.
		/// </summary>
		protected TwilioIPMessagingSDK (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.twilio.ipmessaging']/class[@name='TwilioIPMessagingSDK']/constructor[@name='TwilioIPMessagingSDK' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public TwilioIPMessagingSDK () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means this managed object is being bound to a Java instance that
			// already exists. Creating another one here would leave two Java objects for one
			// wrapper.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java instance must be of the Java type that stands
				// for that subclass. So it is created from GetType() rather than from class_ref.
				if (GetType () != typeof (TwilioIPMessagingSDK)) {
					// TransferLocalRef lets the wrapper take over the local reference returned by
					// StartCreateInstance before FinishCreateInstance runs the ()V constructor on
					// that object.
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// id_ctor is looked up once and reused by every later construction of this exact
				// type.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Finds the Java class by its JNI name. After the first call the result comes from
		/// java_class_handle instead of a fresh lookup.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/twilio/ipmessaging/TwilioIPMessagingSDK", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the binding runtime which Java class and managed
		/// type this wrapper stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (TwilioIPMessagingSDK); }
		}

		/// <summary>
		/// Each id_ field holds a JNI method ID and is zero until its member first runs. After that
		/// single lookup, every later call reuses the stored value.
		/// </summary>
		static IntPtr id_ctor;
		static IntPtr id_isInitialized;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.ipmessaging']/class[@name='TwilioIPMessagingSDK']/method[@name='isInitialized' and count(parameter)=0]"
		public static bool IsInitialized {
			[Register ("isInitialized", "()Z", "GetIsInitializedHandler")]
			get {
				if (id_isInitialized == IntPtr.Zero)
					id_isInitialized = JNIEnv.GetStaticMethodID (class_ref, "isInitialized", "()Z");
				try {
					// Calls the static isInitialized()Z, and the Java boolean comes back directly
					// as a C# bool.
					return JNIEnv.CallStaticBooleanMethod  (class_ref, id_isInitialized);
				} finally {
				}
			}
		}

		static IntPtr id_getVersion;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.ipmessaging']/class[@name='TwilioIPMessagingSDK']/method[@name='getVersion' and count(parameter)=0]"
		public static string Version {
			[Register ("getVersion", "()Ljava/lang/String;", "GetGetVersionHandler")]
			get {
				if (id_getVersion == IntPtr.Zero)
					id_getVersion = JNIEnv.GetStaticMethodID (class_ref, "getVersion", "()Ljava/lang/String;");
				try {
					// The static call returns a local reference to a Java string. GetString with
					// TransferLocalRef turns it into a new managed string and frees that local
					// reference, so nothing builds up per call.
					return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getVersion), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_createIPMessagingClientWithAccessManager_Lcom_twilio_common_TwilioAccessManager_Lcom_twilio_ipmessaging_IPMessagingClientListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.ipmessaging']/class[@name='TwilioIPMessagingSDK']/method[@name='createIPMessagingClientWithAccessManager' and count(parameter)=2 and parameter[1][@type='com.twilio.common.TwilioAccessManager'] and parameter[2][@type='com.twilio.ipmessaging.IPMessagingClientListener']]"
		[Register ("createIPMessagingClientWithAccessManager", "(Lcom/twilio/common/TwilioAccessManager;Lcom/twilio/ipmessaging/IPMessagingClientListener;)V", "")]
		public static void CreateIPMessagingClientWithAccessManager (global::Twilio.Common.ITwilioAccessManagerAbstract p0, IIPMessagingClientListener p1)
		{
			if (id_createIPMessagingClientWithAccessManager_Lcom_twilio_common_TwilioAccessManager_Lcom_twilio_ipmessaging_IPMessagingClientListener_ == IntPtr.Zero)
				id_createIPMessagingClientWithAccessManager_Lcom_twilio_common_TwilioAccessManager_Lcom_twilio_ipmessaging_IPMessagingClientListener_ = JNIEnv.GetStaticMethodID (class_ref, "createIPMessagingClientWithAccessManager", "(Lcom/twilio/common/TwilioAccessManager;Lcom/twilio/ipmessaging/IPMessagingClientListener;)V");
			try {
				// p0 and p1 are managed wrappers, and JValue passes their Java handles, so both
				// must still be live Java objects during the call. The Java method returns void,
				// so no client comes back from here.
				JNIEnv.CallStaticVoidMethod  (class_ref, id_createIPMessagingClientWithAccessManager_Lcom_twilio_common_TwilioAccessManager_Lcom_twilio_ipmessaging_IPMessagingClientListener_, new JValue (p0), new JValue (p1));
			} finally {
			}
		}

		static IntPtr id_createIPMessagingClientWithToken_Ljava_lang_String_Lcom_twilio_ipmessaging_IPMessagingClientListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.ipmessaging']/class[@name='TwilioIPMessagingSDK']/method[@name='createIPMessagingClientWithToken' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.twilio.ipmessaging.IPMessagingClientListener']]"
		[Register ("createIPMessagingClientWithToken", "(Ljava/lang/String;Lcom/twilio/ipmessaging/IPMessagingClientListener;)V", "")]
		public static void CreateIPMessagingClientWithToken (string p0, IIPMessagingClientListener p1)
		{
			if (id_createIPMessagingClientWithToken_Ljava_lang_String_Lcom_twilio_ipmessaging_IPMessagingClientListener_ == IntPtr.Zero)
				id_createIPMessagingClientWithToken_Ljava_lang_String_Lcom_twilio_ipmessaging_IPMessagingClientListener_ = JNIEnv.GetStaticMethodID (class_ref, "createIPMessagingClientWithToken", "(Ljava/lang/String;Lcom/twilio/ipmessaging/IPMessagingClientListener;)V");
			// The managed token must become a Java string before it can be passed. NewString makes
			// a local reference that this method owns.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JNIEnv.CallStaticVoidMethod  (class_ref, id_createIPMessagingClientWithToken_Ljava_lang_String_Lcom_twilio_ipmessaging_IPMessagingClientListener_, new JValue (native_p0), new JValue (p1));
			} finally {
				// Deleting the local reference in finally frees it even when the Java call throws,
				// so repeated calls do not fill the JNI local reference table.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_initializeSDK_Landroid_content_Context_Lcom_twilio_ipmessaging_Constants_InitListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.ipmessaging']/class[@name='TwilioIPMessagingSDK']/method[@name='initializeSDK' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.twilio.ipmessaging.Constants.InitListener']]"
		[Register ("initializeSDK", "(Landroid/content/Context;Lcom/twilio/ipmessaging/Constants$InitListener;)V", "")]
		public static void InitializeSDK (global::Android.Content.Context p0, IConstantsInitListener p1)
		{
			if (id_initializeSDK_Landroid_content_Context_Lcom_twilio_ipmessaging_Constants_InitListener_ == IntPtr.Zero)
				id_initializeSDK_Landroid_content_Context_Lcom_twilio_ipmessaging_Constants_InitListener_ = JNIEnv.GetStaticMethodID (class_ref, "initializeSDK", "(Landroid/content/Context;Lcom/twilio/ipmessaging/Constants$InitListener;)V");
			try {
				// The start-up result is not returned. p1 is an IConstantsInitListener, the type
				// that declares OnInitialized and OnError.
				JNIEnv.CallStaticVoidMethod  (class_ref, id_initializeSDK_Landroid_content_Context_Lcom_twilio_ipmessaging_Constants_InitListener_, new JValue (p0), new JValue (p1));
			} finally {
			}
		}

		static IntPtr id_setLogLevel_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.ipmessaging']/class[@name='TwilioIPMessagingSDK']/method[@name='setLogLevel' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setLogLevel", "(I)V", "")]
		public static void SetLogLevel (int p0)
		{
			if (id_setLogLevel_I == IntPtr.Zero)
				id_setLogLevel_I = JNIEnv.GetStaticMethodID (class_ref, "setLogLevel", "(I)V");
			try {
				// The int goes to Java unchanged as a JNI int, and this method neither checks nor
				// maps its range.
				JNIEnv.CallStaticVoidMethod  (class_ref, id_setLogLevel_I, new JValue (p0));
			} finally {
			}
		}

		static IntPtr id_shutdown;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.ipmessaging']/class[@name='TwilioIPMessagingSDK']/method[@name='shutdown' and count(parameter)=0]"
		[Register ("shutdown", "()V", "")]
		public static void Shutdown ()
		{
			if (id_shutdown == IntPtr.Zero)
				id_shutdown = JNIEnv.GetStaticMethodID (class_ref, "shutdown", "()V");
			try {
				// Calls the Java shutdown()V with no arguments. No managed state is cleared, so
				// the cached class reference and method IDs stay in place.
				JNIEnv.CallStaticVoidMethod  (class_ref, id_shutdown);
			} finally {
			}
		}

	}
}
