/*
 * Gives managed code access to a Java error object's code and text through IErrorInfo.
 * IErrorInfoInvoker wraps a Java instance: the constructor checks the handle's type and keeps a
 * global reference to the instance's class. The properties then look up method IDs on that class
 * once per wrapper and call Java. The static n_ callbacks serve the opposite direction, letting
 * Java call the getters on a managed implementation.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Util;
namespace Twilio.IPMessaging 
{
	/// <summary>Reflects information about an error.</summary>
	/// <remarks>Provides a code identifying the error, and human-readable information about the reason for the error</remarks>
	[global::Android.Runtime.Register ("com/twilio/ipmessaging/ErrorInfo", DoNotGenerateAcw=true)]
	public interface IErrorInfo : global::Android.Runtime.IJavaObject {
		/// <summary> Returns the code identifying the error.</summary>
		/// <returns>The error code.</returns>
		[global::Android.Runtime.Register ("getErrorCode", "()I", "")]
		int ErrorCode { get; }
		/// <summary> Returns a textual description of the reason</summary>
		/// <returns>The error text or null if information is not available.</returns>
		[global::Android.Runtime.Register ("getErrorText", "()Ljava/lang/String;", "")]
		string ErrorText { get; }
	}

	[global::Android.Runtime.Register ("com/twilio/ipmessaging/ErrorInfo", DoNotGenerateAcw=true)]
	internal class IErrorInfoInvoker : Java.Lang.Object, IErrorInfo {

		/// <summary>
		/// Looked up once when the type is first used; Validate tests every incoming handle against
		/// it.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/twilio/ipmessaging/ErrorInfo");

		/// <summary>
		/// Global reference to the instance's actual class, which may be a subclass. It is released
		/// in Dispose.
		/// </summary>
		IntPtr class_ref;
		static Delegate cb_getErrorCode;
		/// <summary>
		/// Method IDs are kept per instance because they are resolved against this instance's
		/// class_ref.
		/// </summary>
		IntPtr id_getErrorCode;
		static Delegate cb_getErrorText;
		IntPtr id_getErrorText;

		/// <summary>
		/// Validate runs before the base constructor takes the handle, so a handle of the wrong
		/// type throws InvalidCastException and is never wrapped.
		/// </summary>
		public IErrorInfoInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer) {
			// The local class reference is promoted to a global one and then deleted, because
			// local references stay valid only within the current native call.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (IErrorInfoInvoker); }
		}

		public static IErrorInfo GetObject (IntPtr handle, JniHandleOwnership transfer) {
			return Java.Lang.Object.GetObject<IErrorInfo> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle) {
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.twilio.ipmessaging.ErrorInfo"));
			return handle;
		}

		protected override void Dispose (bool disposing) {
			// Zeroing the field after deletion keeps a repeated Dispose from deleting the same
			// global reference twice.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		static Delegate GetGetErrorCodeHandler () {
			if (cb_getErrorCode == null)
				cb_getErrorCode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetErrorCode);
			return cb_getErrorCode;
		}

		static int n_GetErrorCode (IntPtr jnienv, IntPtr native__this) {
			IErrorInfo __this = Java.Lang.Object.GetObject<IErrorInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ErrorCode;
		}

		public int ErrorCode {
			get {
				if (id_getErrorCode == IntPtr.Zero)
					id_getErrorCode = JNIEnv.GetMethodID (class_ref, "getErrorCode", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getErrorCode);
			}
		}

		static Delegate GetGetErrorTextHandler () {
			if (cb_getErrorText == null)
				cb_getErrorText = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetErrorText);
			return cb_getErrorText;
		}

		static IntPtr n_GetErrorText (IntPtr jnienv, IntPtr native__this) {
			IErrorInfo __this = Java.Lang.Object.GetObject<IErrorInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Creates a new Java string from the managed result and hands it back to the Java
			// caller.
			return JNIEnv.NewString (__this.ErrorText);
		}

		public string ErrorText {
			get {
				if (id_getErrorText == IntPtr.Zero)
					id_getErrorText = JNIEnv.GetMethodID (class_ref, "getErrorText", "()Ljava/lang/String;");
				// TransferLocalRef lets GetString release the returned local reference after
				// copying the text.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getErrorText), JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
