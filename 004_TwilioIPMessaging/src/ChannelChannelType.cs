/*
 * Wraps the Java enum Channel$ChannelType, whose two constants are private and public channel
 * types. Each constant property looks up its Java static field id once, caches it, and reads the
 * field again on every call. class_ref resolves the Java class and caches its handle, and Values
 * calls the Java static values() to list both constants.
 */
using System;

using Android.Runtime;

namespace Twilio.IPMessaging
{
	//we need to change the name here cause C# doesn't process nested enums
	[Register ("com/twilio/ipmessaging/Channel$ChannelType", DoNotGenerateAcw=true)]
	public sealed class ChannelChannelType : Java.Lang.Enum
	{
		/// <summary>
		/// Zero means the field has not been looked up yet; the first getter call fills it.
		/// </summary>
		static IntPtr CHANNEL_TYPE_PRIVATE_jfieldId;
		static IntPtr CHANNEL_TYPE_PUBLIC_jfieldId;
		internal static IntPtr java_class_handle;
		static IntPtr id_values;

		internal ChannelChannelType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register ("CHANNEL_TYPE_PRIVATE")]
		public static ChannelChannelType ChannelTypePrivate {
			get {
				if (CHANNEL_TYPE_PRIVATE_jfieldId == IntPtr.Zero) {
					CHANNEL_TYPE_PRIVATE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CHANNEL_TYPE_PRIVATE", "Lcom/twilio/ipmessaging/Channel$ChannelType;");
				}
				// The field is read fresh each time, and TransferLocalRef hands the returned local
				// reference to the new wrapper.
				IntPtr value = JNIEnv.GetStaticObjectField (class_ref, CHANNEL_TYPE_PRIVATE_jfieldId);
				return Java.Lang.Object.GetObject<ChannelChannelType> (value, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("CHANNEL_TYPE_PUBLIC")]
		public static ChannelChannelType ChannelTypePublic {
			get {
				if (CHANNEL_TYPE_PUBLIC_jfieldId == IntPtr.Zero) {
					CHANNEL_TYPE_PUBLIC_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CHANNEL_TYPE_PUBLIC", "Lcom/twilio/ipmessaging/Channel$ChannelType;");
				}
				IntPtr value = JNIEnv.GetStaticObjectField (class_ref, CHANNEL_TYPE_PUBLIC_jfieldId);
				return Java.Lang.Object.GetObject<ChannelChannelType> (value, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Every JNI lookup here depends on this handle, and FindClass stores it in
		/// java_class_handle after the first call.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/twilio/ipmessaging/Channel$ChannelType", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get {
				return class_ref;
			}
		}

		protected override Type ThresholdType {
			get {
				return typeof (ChannelChannelType);
			}
		}

		[Register ("values", "()[Lcom/twilio/ipmessaging/Channel$ChannelType;", "")]
		public static ChannelChannelType[] Values ()
		{
			if (id_values == IntPtr.Zero) {
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/twilio/ipmessaging/Channel$ChannelType;");
			}
			// Java's values() returns the constants in declaration order, and GetArray turns that
			// Java array into managed wrappers.
			return (ChannelChannelType[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (ChannelChannelType));
		}
	}
}
