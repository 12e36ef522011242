using Android.Runtime;

namespace Twilio.IPMessaging.Android
{
	/// <summary>
	/// The attribute puts the Java service name into the generated manifest, and DoNotGenerateAcw
	/// stops Xamarin from emitting its own Java wrapper, so the library's existing Java class is
	/// the one that runs.
	/// </summary>
	[global::Android.App.ServiceAttribute (Name="com.twilio.ipmessaging.TwilioIPMessagingClientService")]
	[Register ("com/twilio/ipmessaging/TwilioIPMessagingClientService", DoNotGenerateAcw=true)]
	internal class _InternalTwilioIPMessagingClientServiceDecl : global::Android.App.Service
	{
		// This class is introduced only so that the dex file will contain the service class that we autogenerate
		// As the actual service is used in Java, and we need the service in dex file
		// for the service to be correctly associated it has to be present in the manifest
		// when we build the binding, we can't incorporate the runtime Xamarin.Android stuff that
		// correctly switches between Xamarin.Android and Java version

		public override global::Android.OS.IBinder OnBind (global::Android.Content.Intent intent)
		{
			// Returning null gives any client that binds through this managed declaration no
			// binder.
			return null;
		}
	}
}
