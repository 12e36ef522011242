/*
 * Binds a Java interface with one read-only primitive long (J) property, read through
 * getNativeHandle, and INativeHandleInterfaceInvoker wraps Java instances of it.
 */
#pragma warning disable 1591

	namespace Twilio.IPMessaging.Impl {
		[global::Android.Runtime.Register ("com/twilio/ipmessaging/impl/NativeHandleInterface", "", "Twilio.IPMessaging.Impl.INativeHandleInterfaceInvoker")]
		public interface INativeHandleInterface : global::Android.Runtime.IJavaObject {

			long NativeHandle {
				[global::Android.Runtime.Register ("getNativeHandle", "()J", "GetGetNativeHandleHandler:Twilio.IPMessaging.Impl.INativeHandleInterfaceInvoker, Twilio.IPMessaging.Android")] get;
			}

		}
	}

#pragma warning restore 1591
