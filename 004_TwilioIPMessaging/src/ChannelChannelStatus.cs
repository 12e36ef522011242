/*
 * Wraps the Java enum Channel$ChannelStatus so managed code can read its three constants and its
 * values() array. Each constant property looks up its Java static field id once, keeps it in a
 * static field, then reads the field on every call and wraps the result as a ChannelChannelStatus.
 * Every getter and Values reach the Java class through class_ref, which caches the class handle in
 * java_class_handle.
 */
using System;

using Android.Runtime;

namespace Twilio.IPMessaging
{
	//we need to change the name here cause C# doesn't process nested enums
	[Register ("com/twilio/ipmessaging/Channel$ChannelStatus", DoNotGenerateAcw=true)]
	public sealed class ChannelChannelStatus : Java.Lang.Enum
	{
		/// <summary>
		/// Each id stays IntPtr.Zero until its getter first runs; after that the stored id is
		/// reused and not looked up again.
		/// </summary>
		static IntPtr INVITED_jfieldId;
		static IntPtr JOINED_jfieldId;
		static IntPtr NOT_PARTICIPATING_jfieldId;
		/// <summary>
		/// Passed by ref to JNIEnv.FindClass so the class handle found on the first call is kept
		/// here for later calls.
		/// </summary>
		internal static IntPtr java_class_handle;
		static IntPtr id_values;

		/// <summary>
		/// Wraps an existing Java reference; transfer states who owns the handle after the wrapper
		/// is built.
		/// </summary>
		internal ChannelChannelStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register ("INVITED")]
		public static ChannelChannelStatus Invited {
			get {
				if (INVITED_jfieldId == IntPtr.Zero) {
					INVITED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "INVITED", "Lcom/twilio/ipmessaging/Channel$ChannelStatus;");
				}
				// Only the field id is cached, not the value, so each access reads the field
				// again; TransferLocalRef gives the new local reference to the wrapper to release.
				IntPtr value = JNIEnv.GetStaticObjectField (class_ref, INVITED_jfieldId);
				return Java.Lang.Object.GetObject<ChannelChannelStatus> (value, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("JOINED")]
		public static ChannelChannelStatus Joined {
			get {
				if (JOINED_jfieldId == IntPtr.Zero) {
					JOINED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "JOINED", "Lcom/twilio/ipmessaging/Channel$ChannelStatus;");
				}
				IntPtr value = JNIEnv.GetStaticObjectField (class_ref, JOINED_jfieldId);
				return Java.Lang.Object.GetObject<ChannelChannelStatus> (value, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("NOT_PARTICIPATING")]
		public static ChannelChannelStatus NotParticipating {
			get {
				if (NOT_PARTICIPATING_jfieldId == IntPtr.Zero) {
					NOT_PARTICIPATING_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NOT_PARTICIPATING", "Lcom/twilio/ipmessaging/Channel$ChannelStatus;");
				}
				IntPtr value = JNIEnv.GetStaticObjectField (class_ref, NOT_PARTICIPATING_jfieldId);
				return Java.Lang.Object.GetObject<ChannelChannelStatus> (value, JniHandleOwnership.TransferLocalRef);
			}
		}

		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/twilio/ipmessaging/Channel$ChannelStatus", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the base binding which Java class and managed type
		/// this wrapper stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get {
				return class_ref;
			}
		}

		protected override Type ThresholdType {
			get {
				return typeof (ChannelChannelStatus);
			}
		}

		[Register ("values", "()[Lcom/twilio/ipmessaging/Channel$ChannelStatus;", "")]
		public static ChannelChannelStatus[] Values ()
		{
			if (id_values == IntPtr.Zero) {
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/twilio/ipmessaging/Channel$ChannelStatus;");
			}
			// The static call returns a local reference to a Java array; GetArray turns it into a
			// managed array with one wrapper per constant, in Java declaration order.
			return (ChannelChannelStatus[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (ChannelChannelStatus));
		}
	}
}
