// Completes the 004_TwilioIPMessaging files that 002 builds (see Almetec.Droid.csproj): two
// declarations those files use but no 004 file holds, written here because 004 is kept as shipped,
// in the older JNIEnv style of 004's own generated code. ConstantsStatusListener.OnError(IErrorInfo)
// is what the shipped half's n_OnError_Lcom_twilio_ipmessaging_ErrorInfo_ callback calls (it uses
// that half's cached id field); ConstantsCreateChannelListener is only named, as the listener type
// of IChannels.CreateChannel. Like everything in 004, dead code for the app: TwilioMessenger only
// names these IP Messaging types and never calls into them.
using System;
using Android.Runtime;

namespace Twilio.IPMessaging
{
	public abstract partial class ConstantsStatusListener
	{
		[global::Android.Runtime.Register ("onError", "(Lcom/twilio/ipmessaging/ErrorInfo;)V", "GetOnError_Lcom_twilio_ipmessaging_ErrorInfo_Handler")]
		public virtual void OnError (IErrorInfo errorInfo) {
			if (id_onError_Lcom_twilio_ipmessaging_ErrorInfo_ == IntPtr.Zero)
				id_onError_Lcom_twilio_ipmessaging_ErrorInfo_ = JNIEnv.GetMethodID (class_ref, "onError", "(Lcom/twilio/ipmessaging/ErrorInfo;)V");

			// As in OnError(): a subclass calling base.OnError runs the Java implementation
			// nonvirtually, so it does not dispatch back into the managed override.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onError_Lcom_twilio_ipmessaging_ErrorInfo_, new JValue (errorInfo));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onError", "(Lcom/twilio/ipmessaging/ErrorInfo;)V"), new JValue (errorInfo));
		}
	}

	/// <summary>
	/// Reports the channel that Channels.createChannel made.
	/// </summary>
	[global::Android.Runtime.Register ("com/twilio/ipmessaging/Constants$CreateChannelListener", DoNotGenerateAcw=true)]
	public abstract class ConstantsCreateChannelListener : Java.Lang.Object {

		internal static IntPtr java_class_handle;

		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/twilio/ipmessaging/Constants$CreateChannelListener", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (ConstantsCreateChannelListener); }
		}

		protected ConstantsCreateChannelListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
