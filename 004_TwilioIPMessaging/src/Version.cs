/*
 * Wraps the abstract Java class com/twilio/ipmessaging/Version, mainly to expose its SDK_VERSION
 * field as a managed constant. Because the managed class is abstract, VersionInvoker is the
 * concrete type that wraps existing Java Version objects. It hands the handle straight to the
 * protected constructor.
 */
using System;
using Android.Runtime;

namespace Twilio.IPMessaging
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.ipmessaging']/class[@name='Version']"
	[global::Android.Runtime.Register ("com/twilio/ipmessaging/Version", DoNotGenerateAcw=true)]
	public abstract class Version : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.ipmessaging']/class[@name='Version']/field[@name='SDK_VERSION']"
		[Register ("SDK_VERSION")]
		public const string SdkVersion = (string) "0.6.0";
		/// <summary>
		/// JNI class reference, cached by class_ref on its first FindClass call.
		/// </summary>
		internal static IntPtr java_class_handle;

		protected Version (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.twilio.ipmessaging']/class[@name='Version']/constructor[@name='Version' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public Version () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means a Java instance exists for this wrapper, so no
			// new one is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				if (GetType () != typeof (Version)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/twilio/ipmessaging/Version", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Version); }
		}

		static IntPtr id_ctor;
	}

	/// <summary>
	/// Registered under the same Java class name, so a Java Version instance can get a managed
	/// wrapper even though Version itself cannot be instantiated.
	/// </summary>
	[global::Android.Runtime.Register ("com/twilio/ipmessaging/Version", DoNotGenerateAcw=true)]
	internal class VersionInvoker : Version {
		public VersionInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Reports VersionInvoker rather than Version, so the runtime treats this concrete wrapper
		/// as the bound type.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (VersionInvoker); }
		}

	}
}
