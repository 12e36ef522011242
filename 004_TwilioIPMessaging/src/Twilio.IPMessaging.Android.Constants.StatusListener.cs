/*
 * Connects a Java status-listener class to an abstract .NET class, so Java code can report how an
 * asynchronous request ended to managed code. Java calls arrive through static n_ callbacks, which
 * find the managed wrapper for the Java object and call its virtual method. The Get...Handler
 * methods named in the Register attributes create those callback delegates on first request and
 * cache them. In the other direction, OnError and the invoker's OnSuccess look up JNI method IDs
 * once, keep them in static fields, and call into Java.
 */
using System;
using Android.Runtime;
using Java.Util;
namespace Twilio.IPMessaging 
{
	/// <summary>
	/// <para>Allows notification of result of asynchronous operation.</para>
	/// </summary>
	[global::Android.Runtime.Register ("com/twilio/ipmessaging/Constants$StatusListener", DoNotGenerateAcw=true)]
	public abstract partial class ConstantsStatusListener : Java.Lang.Object {

		/// <summary>Called once after successfully completing the request.</summary>
		/// <remarks>
		///         <para>Called once after successfully completing the request.</para>
		///      </remarks>
		[global::Android.Runtime.Register ("onSuccess", "()V", "GetOnSuccessHandler")]
		public abstract void OnSuccess ();

		/// <summary>
		/// Filled in by class_ref, which passes it by ref, so the class lookup happens on first use
		/// only.
		/// </summary>
		internal static IntPtr java_class_handle;
		static IntPtr id_ctor;
		static Delegate cb_onError;
		static IntPtr id_onError;
		static Delegate cb_onError_Lcom_twilio_ipmessaging_ErrorInfo_;
		static IntPtr id_onError_Lcom_twilio_ipmessaging_ErrorInfo_;
		static Delegate cb_onSuccess;

		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/twilio/ipmessaging/Constants$StatusListener", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (ConstantsStatusListener); }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer decides whether the wrapper takes ownership
		/// of that handle.
		/// </summary>
		protected ConstantsStatusListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public ConstantsStatusListener () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer) {
			// A non-zero handle means the Java object already exists, so no second instance is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass, the Java instance is created from the subclass type so that
			// its overrides are reached. Only the exact base type uses the cached constructor ID
			// below.
			if (GetType () != typeof (ConstantsStatusListener)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V", new JValue [0]), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V", new JValue [0]);
				return;
			}

			// The constructor ID is looked up once and reused by every later construction.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor, new JValue [0]), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, new JValue [0]);
		}

		/// <summary>
		/// Returns the callback the runtime binds to Java's onError(), creating the delegate only
		/// on the first request.
		/// </summary>
		static Delegate GetOnErrorHandler () {
			if (cb_onError == null)
				cb_onError = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnError);
			return cb_onError;
		}

		static void n_OnError (IntPtr jnienv, IntPtr native__this) {
			// DoNotTransfer leaves the reference owned by the Java caller, which only lends it for
			// the length of the call.
			ConstantsStatusListener __this = Java.Lang.Object.GetObject<ConstantsStatusListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnError ();
		}

		[Obsolete ("deprecated")]
		[global::Android.Runtime.Register ("onError", "()V", "GetOnErrorHandler")]
		public virtual void OnError () {
			if (id_onError == IntPtr.Zero)
				id_onError = JNIEnv.GetMethodID (class_ref, "onError", "()V");

			// On the exact threshold type a virtual Java call is made. For a managed subclass, a
			// nonvirtual call runs the Java implementation directly, so dispatch does not come
			// back into the managed override and recurse.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onError);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onError", "()V"));
		}

		static Delegate GetOnError_Lcom_twilio_ipmessaging_ErrorInfo_Handler () {
			if (cb_onError_Lcom_twilio_ipmessaging_ErrorInfo_ == null)
				cb_onError_Lcom_twilio_ipmessaging_ErrorInfo_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnError_Lcom_twilio_ipmessaging_ErrorInfo_);
			return cb_onError_Lcom_twilio_ipmessaging_ErrorInfo_;
		}

		static void n_OnError_Lcom_twilio_ipmessaging_ErrorInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_errorInfo) {
			ConstantsStatusListener __this = Java.Lang.Object.GetObject<ConstantsStatusListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The error-info handle is wrapped without taking ownership of the caller's reference.
			IErrorInfo errorInfo = Java.Lang.Object.GetObject<IErrorInfo> (native_errorInfo, JniHandleOwnership.DoNotTransfer);
			__this.OnError (errorInfo);
		}

		static Delegate GetOnSuccessHandler () {
			if (cb_onSuccess == null)
				cb_onSuccess = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnSuccess);
			return cb_onSuccess;
		}

		static void n_OnSuccess (IntPtr jnienv, IntPtr native__this) {
			ConstantsStatusListener __this = Java.Lang.Object.GetObject<ConstantsStatusListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnSuccess ();
		}
	}

	/// <summary>
	/// Wraps a listener instance handed over from Java, and forwards OnSuccess to it through a
	/// method ID cached in a static field.
	/// </summary>
	[global::Android.Runtime.Register ("com/twilio/ipmessaging/Constants$StatusListener", DoNotGenerateAcw=true)]
	internal class ConstantsStatusListenerInvoker : ConstantsStatusListener {

		static IntPtr id_onSuccess;

		public ConstantsStatusListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Reporting the invoker type makes GetType() equal ThresholdType in OnError, so calls on
		/// an invoker use the virtual Java path.
		/// </summary>
		protected override Type ThresholdType {
			get { return typeof (ConstantsStatusListenerInvoker); }
		}

		[global::Android.Runtime.Register ("onSuccess", "()V", "GetOnSuccessHandler")]
		public override void OnSuccess () {
			if (id_onSuccess == IntPtr.Zero)
				id_onSuccess = JNIEnv.GetMethodID (ConstantsStatusListener.class_ref, "onSuccess", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onSuccess);
		}
	}
}
