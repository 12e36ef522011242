/*
 * Mirrors the string constants of the Java Constants class, so managed code uses the same channel
 * attribute keys and extra names as the Java side. The internal constructor keeps code outside the
 * assembly from deriving from it.
 */
using System;
using Android.Runtime;
using Java.Util;
namespace Twilio.IPMessaging 
{
	[global::Android.Runtime.Register ("com/twilio/ipmessaging/Constants", DoNotGenerateAcw=true)]
	public abstract class Constants : Java.Lang.Object {

		[global::Android.Runtime.Register ("CHANNEL_ATTRIBUTES")]
		public const string ChannelAttributes = "attributes";

		[global::Android.Runtime.Register ("CHANNEL_FRIENDLY_NAME")]
		public const string ChannelFriendlyName = "friendlyName";

		[global::Android.Runtime.Register ("CHANNEL_TYPE")]
		public const string ChannelType = "ChannelType";

		[global::Android.Runtime.Register ("CHANNEL_UNIQUE_NAME")]
		public const string ChannelUniqueName = "uniqueName";

		[global::Android.Runtime.Register ("EXTRA_ACTION")]
		public const string ExtraAction = "channel.action";

		[global::Android.Runtime.Register ("EXTRA_ACTION_INVITE")]
		public const string ExtraActionInvite = "channel.action.invite";

		[global::Android.Runtime.Register ("EXTRA_CHANNEL")]
		public const string ExtraChannel = "com.twilio.ipmessaging.Channel";

		internal Constants() {}
	}

	/// <summary>
	/// Obsolete alias that inherits the same constants. Its private constructor means it can never
	/// be instantiated.
	/// </summary>
	[global::Android.Runtime.Register ("com/twilio/ipmessaging/Constants", DoNotGenerateAcw=true)]
	[Obsolete ("Use the 'Constants' type. This type will be removed in a future release.")]
	public abstract class ConstantsConsts : Constants {


		private ConstantsConsts() {}

	}
}
