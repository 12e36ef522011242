using System;
using System.Linq;
using System.Text;
using Android.Runtime;
using Java.Util;
namespace Twilio.IPMessaging 
{
	/// <summary> Contains information about a Member in a conversation.</summary>
	[global::Android.Runtime.Register ("com/twilio/ipmessaging/Member", DoNotGenerateAcw=true)]
	public interface IMember : global::Android.Runtime.IJavaObject {

		/// <summary> Returns the identity of the User that participates in the conversation.</summary>
		/// <returns>
		///  The identity of the User that participates in the conversation. Null if identity
		///         is unknown.
		/// </returns>
		[global::Android.Runtime.Register ("getIdentity", "()Ljava/lang/String;", "")]
		string Identity { get; }

		/// <summary> Returns the last consumed message index by this user.</summary>
		/// <returns>Last consumed message index or null if no messages consumed.</returns>
		[global::Android.Runtime.Register ("getLastConsumedMessageIndex", "()Ljava/lang/Long;", "")]
		Java.Lang.Long LastConsumedMessageIndex { get; }

		/// <summary>
		/// Get the last consumption timestamp for this user as a string
		/// formatted according to <a href="http://www.ietf.org/rfc/rfc3339.txt">RFC 3339</a>, section 5.6.
		/// <p/>
		/// Can be either null if no channel events have been set, or the RFC 3339 timestamp.
		/// </summary>
		/// <returns>String containing RFC 3339 formatted timestamp of last consumption event.</returns>
		[global::Android.Runtime.Register ("getLastConsumptionTimestamp", "()Ljava/lang/String;", "")]
		string LastConsumptionTimestamp { get; }

		/// <summary> Returns the identifier assigned to this member.</summary>
		/// <returns>Unique identifier that can be used to reference a member within a conversation</returns>
		[global::Android.Runtime.Register ("getSid", "()Ljava/lang/String;", "")]
		string Sid { get; }

		/// <summary>
		/// Gets <see cref="IUserInfo"/> object representing user information contained
		/// in this member object.              <p>
		///         Note that user information objects simply contain information provided by IP Messaging server for
		///         the corresponding user identity. That is, it's not updated in real time from the server,
		///         but changes to the local user identity attributes are reflected at the session
		///         level where user instances are stored.</p>
		///      <p>To get the user instance for this member, prefer to use
		///      resolution via <c>IChannel.GetUserForMember</c></p>.
		/// </summary>
		/// <returns>The user info instance or null.</returns>
		[global::Android.Runtime.Register ("getUserInfo", "()Lcom/twilio/ipmessaging/UserInfo;", "")]
		IUserInfo UserInfo { get; }
	}

	/// <summary>
	/// Wraps a Java Member object received from the Java library. Each getter calls through to Java
	/// on every access, so values are not cached here.
	/// </summary>
	[global::Android.Runtime.Register ("com/twilio/ipmessaging/Member", DoNotGenerateAcw=true)]
	internal class IMemberInvoker : Java.Lang.Object, IMember {

		/// <summary>
		/// Resolved once per type and only used to check incoming handles in Validate.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/twilio/ipmessaging/Member");

		IntPtr class_ref;
		static Delegate cb_getIdentity;
		IntPtr id_getIdentity;
		static Delegate cb_getLastConsumedMessageIndex;
		IntPtr id_getLastConsumedMessageIndex;
		static Delegate cb_getLastConsumptionTimestamp;
		IntPtr id_getLastConsumptionTimestamp;
		static Delegate cb_getSid;
		IntPtr id_getSid;
		static Delegate cb_getUserInfo;
		IntPtr id_getUserInfo;

		/// <summary>
		/// A handle that is not a Java Member throws InvalidCastException before the peer is bound.
		/// </summary>
		public IMemberInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer) {
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			// Pinned with a global reference because the per-instance method ids below are looked
			// up on this class for the life of the object. The local reference is freed straight
			// away.
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (IMemberInvoker); }
		}

		public static IMember GetObject (IntPtr handle, JniHandleOwnership transfer) {
			return Java.Lang.Object.GetObject<IMember> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle) {
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.twilio.ipmessaging.Member"));
			return handle;
		}

		/// <summary>
		/// Releases the global class reference. Zeroing it keeps a second Dispose from releasing it
		/// again.
		/// </summary>
		protected override void Dispose (bool disposing) {
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		static Delegate GetGetIdentityHandler () {
			if (cb_getIdentity == null)
				cb_getIdentity = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetIdentity);
			return cb_getIdentity;
		}

		/// <summary>
		/// Java-to-managed callbacks take the caller's reference without ownership and return a new
		/// local reference for the result.
		/// </summary>
		static IntPtr n_GetIdentity (IntPtr jnienv, IntPtr native__this) {
			IMember __this = Java.Lang.Object.GetObject<IMember> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Identity);
		}

		public string Identity {
			get {
				// Zero means not yet looked up. The id is then cached for this instance's class.
				if (id_getIdentity == IntPtr.Zero)
					id_getIdentity = JNIEnv.GetMethodID (class_ref, "getIdentity", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getIdentity), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetLastConsumedMessageIndexHandler () {
			if (cb_getLastConsumedMessageIndex == null)
				cb_getLastConsumedMessageIndex = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLastConsumedMessageIndex);
			return cb_getLastConsumedMessageIndex;
		}

		static IntPtr n_GetLastConsumedMessageIndex (IntPtr jnienv, IntPtr native__this) {
			IMember __this = Java.Lang.Object.GetObject<IMember> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new local JNI handle for the boxed index, which the Java caller receives
			// as the return value.
			return JNIEnv.ToLocalJniHandle ((IJavaObject) __this.LastConsumedMessageIndex);
		}

		public Java.Lang.Long LastConsumedMessageIndex {
			get {
				if (id_getLastConsumedMessageIndex == IntPtr.Zero)
					id_getLastConsumedMessageIndex = JNIEnv.GetMethodID (class_ref, "getLastConsumedMessageIndex", "()Ljava/lang/Long;");
				// Boxed Java Long rather than a long. It is null when no message has been
				// consumed, so check for null before reading the value.
				return Java.Lang.Object.GetObject<Java.Lang.Long> (JNIEnv.CallObjectMethod (Handle, id_getLastConsumedMessageIndex), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetLastConsumptionTimestampHandler () {
			if (cb_getLastConsumptionTimestamp == null)
				cb_getLastConsumptionTimestamp = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLastConsumptionTimestamp);
			return cb_getLastConsumptionTimestamp;
		}

		static IntPtr n_GetLastConsumptionTimestamp (IntPtr jnienv, IntPtr native__this) {
			IMember __this = Java.Lang.Object.GetObject<IMember> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.LastConsumptionTimestamp);
		}

		public string LastConsumptionTimestamp {
			get {
				if (id_getLastConsumptionTimestamp == IntPtr.Zero)
					id_getLastConsumptionTimestamp = JNIEnv.GetMethodID (class_ref, "getLastConsumptionTimestamp", "()Ljava/lang/String;");
				// Returned as the raw string without parsing. It is null when no consumption event
				// has been set.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getLastConsumptionTimestamp), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetSidHandler () {
			if (cb_getSid == null)
				cb_getSid = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSid);
			return cb_getSid;
		}

		static IntPtr n_GetSid (IntPtr jnienv, IntPtr native__this) {
			IMember __this = Java.Lang.Object.GetObject<IMember> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Sid);
		}

		public string Sid {
			get {
				if (id_getSid == IntPtr.Zero)
					id_getSid = JNIEnv.GetMethodID (class_ref, "getSid", "()Ljava/lang/String;");
				// The same Java call on every access. The result is null when Java returns null.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getSid), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetUserInfoHandler () {
			if (cb_getUserInfo == null)
				cb_getUserInfo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUserInfo);
			return cb_getUserInfo;
		}

		static IntPtr n_GetUserInfo (IntPtr jnienv, IntPtr native__this) {
			IMember __this = Java.Lang.Object.GetObject<IMember> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle ((IJavaObject) __this.UserInfo);
		}

		public IUserInfo UserInfo {
			get {
				if (id_getUserInfo == IntPtr.Zero)
					id_getUserInfo = JNIEnv.GetMethodID (class_ref, "getUserInfo", "()Lcom/twilio/ipmessaging/UserInfo;");
				// May be null. The wrapper comes from the Java member on each read, so it shows
				// whatever the Java side holds at that moment.
				return Java.Lang.Object.GetObject<IUserInfo> (JNIEnv.CallObjectMethod (Handle, id_getUserInfo), JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
