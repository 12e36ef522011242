/*
 * Lets managed code use a Java object that implements com/twilio/ipmessaging/Messages through the
 * IMessages interface, and lets Java call into a managed IMessages. The constructor checks the
 * handle against the interface class, then keeps the object's own runtime class as a global
 * reference, which every outbound call uses to look up its method ID. Each outbound member
 * resolves its JNI method ID on first use, caches it in an instance field, converts its arguments
 * to JNI values and calls the Java method on Handle. Each n_ method handles the inbound direction:
 * it recovers the managed object from the raw pointer and forwards the call to the same interface
 * member. Its Get...Handler method builds the delegate that wraps it and caches that delegate.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Twilio.IPMessaging {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.twilio.ipmessaging']/interface[@name='Messages']"
	[global::Android.Runtime.Register ("com/twilio/ipmessaging/Messages", DoNotGenerateAcw=true)]
	internal class IMessagesInvoker : Java.Lang.Object, IMessages {

		/// <summary>
		/// Class reference for the Java interface itself, looked up once when the type is
		/// initialized. Validate tests every incoming handle against it.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/twilio/ipmessaging/Messages");

		/// <summary>
		/// Global reference to the concrete runtime class of the wrapped object. This instance owns
		/// it and Dispose releases it; it is zero after disposal.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Validate runs before the base constructor takes the handle, so a handle of the wrong
		/// type throws before any wrapper state exists.
		/// </summary>
		public IMessagesInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
		  // GetObjectClass returns a local reference that is only valid in the current JNI frame.
		  // It is promoted to a global reference so later method-ID lookups still have a live
		  // class, and then the local reference is freed.
		  IntPtr __class = JNIEnv.GetObjectClass (Handle);
		  class_ref = JNIEnv.NewGlobalRef (__class);
		  JNIEnv.DeleteLocalRef (__class);
		}

		/// <summary>
		/// Gives the Java.Lang.Object base the wrapped object's runtime class, the same class used
		/// for method lookups here.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IMessagesInvoker); }
		}

		public static new IMessages GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			// Returns the managed peer for the handle, with transfer deciding who owns the passed
			// reference.
			return Java.Lang.Object.GetObject<IMessages> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// A handle to a Java object that does not implement Messages fails this test, and the
			// exception message names its actual class.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				            JNIEnv.GetClassNameFromInstance (handle), "com.twilio.ipmessaging.Messages"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The guard and the reset to zero make a second Dispose skip DeleteGlobalRef, so the
			// same global reference is never deleted twice.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Cached delegate that lets Java call getLastConsumedMessageIndex on a managed IMessages.
		/// The handler method below creates it lazily.
		/// </summary>
		static Delegate cb_getLastConsumedMessageIndex;
#pragma warning disable 0169
		static Delegate GetGetLastConsumedMessageIndexHandler ()
		{
			// The first request wraps n_GetLastConsumedMessageIndex, and later requests return the
			// same delegate.
			if (cb_getLastConsumedMessageIndex == null)
				cb_getLastConsumedMessageIndex = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLastConsumedMessageIndex);
			return cb_getLastConsumedMessageIndex;
		}

		static IntPtr n_GetLastConsumedMessageIndex (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the JVM owns the local reference it passes into a
			// native call, so the wrapper must not release it.
			IMessages __this = global::Java.Lang.Object.GetObject<IMessages> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed Long is handed back to the Java caller as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.LastConsumedMessageIndex);
		}
#pragma warning restore 0169

		IntPtr id_getLastConsumedMessageIndex;
		public unsafe global::Java.Lang.Long LastConsumedMessageIndex {
			get {
				// IntPtr.Zero means the method ID has not been resolved yet, so each instance does
				// the lookup against class_ref only once.
				if (id_getLastConsumedMessageIndex == IntPtr.Zero)
					id_getLastConsumedMessageIndex = JNIEnv.GetMethodID (class_ref, "getLastConsumedMessageIndex", "()Ljava/lang/Long;");
				// The descriptor returns a boxed java.lang.Long, so the result is an object
				// reference rather than a primitive. TransferLocalRef passes the local reference
				// from CallObjectMethod to the returned wrapper, so it is not deleted here.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (JNIEnv.CallObjectMethod (Handle, id_getLastConsumedMessageIndex), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_advanceLastConsumedMessageIndex_J;
#pragma warning disable 0169
		static Delegate GetAdvanceLastConsumedMessageIndex_JHandler ()
		{
			if (cb_advanceLastConsumedMessageIndex_J == null)
				cb_advanceLastConsumedMessageIndex_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_AdvanceLastConsumedMessageIndex_J);
			return cb_advanceLastConsumedMessageIndex_J;
		}

		/// <summary>
		/// The index arrives as a primitive jlong, so it is forwarded without conversion.
		/// </summary>
		static void n_AdvanceLastConsumedMessageIndex_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			IMessages __this = global::Java.Lang.Object.GetObject<IMessages> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AdvanceLastConsumedMessageIndex (p0);
		}
#pragma warning restore 0169

		IntPtr id_advanceLastConsumedMessageIndex_J;
		public unsafe void AdvanceLastConsumedMessageIndex (long p0)
		{
			if (id_advanceLastConsumedMessageIndex_J == IntPtr.Zero)
				id_advanceLastConsumedMessageIndex_J = JNIEnv.GetMethodID (class_ref, "advanceLastConsumedMessageIndex", "(J)V");
			// JValue(long) matches the single J parameter in the (J)V descriptor.
			JNIEnv.CallVoidMethod (Handle, id_advanceLastConsumedMessageIndex_J, new JValue (p0));
		}

		static Delegate cb_createMessage_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetCreateMessage_Ljava_lang_String_Handler ()
		{
			if (cb_createMessage_Ljava_lang_String_ == null)
				cb_createMessage_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateMessage_Ljava_lang_String_);
			return cb_createMessage_Ljava_lang_String_;
		}

		static IntPtr n_CreateMessage_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IMessages __this = global::Java.Lang.Object.GetObject<IMessages> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a managed string and leaves the reference to its JVM
			// owner.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The created message goes back to Java as a new local reference.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateMessage (p0));
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_createMessage_Ljava_lang_String_;
		public unsafe global::Twilio.IPMessaging.IMessage CreateMessage (string p0)
		{
			if (id_createMessage_Ljava_lang_String_ == IntPtr.Zero)
				id_createMessage_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "createMessage", "(Ljava/lang/String;)Lcom/twilio/ipmessaging/Message;");
			// NewString creates a local Java string reference, which this method owns and must
			// free.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// The result is wrapped first, and the argument reference is freed only after the Java
			// call has returned.
			global::Twilio.IPMessaging.IMessage __ret = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.IMessage> (JNIEnv.CallObjectMethod (Handle, id_createMessage_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			// Freeing native_p0 here stops local references from building up when this is called
			// many times in one native frame.
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static Delegate cb_getMessages;
#pragma warning disable 0169
		static Delegate GetGetMessagesHandler ()
		{
			if (cb_getMessages == null)
				cb_getMessages = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMessages);
			return cb_getMessages;
		}

		static IntPtr n_GetMessages (IntPtr jnienv, IntPtr native__this)
		{
			IMessages __this = global::Java.Lang.Object.GetObject<IMessages> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewArray builds a new Java array from the managed result for the Java caller.
			return JNIEnv.NewArray (__this.GetMessages ());
		}
#pragma warning restore 0169

		IntPtr id_getMessages;
		public unsafe global::Twilio.IPMessaging.IMessage[] GetMessages ()
		{
			if (id_getMessages == IntPtr.Zero)
				id_getMessages = JNIEnv.GetMethodID (class_ref, "getMessages", "()[Lcom/twilio/ipmessaging/Message;");
			// GetArray copies the Java array's elements into a managed IMessage array. With
			// TransferLocalRef, the local array reference is released after the copy.
			return (global::Twilio.IPMessaging.IMessage[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_getMessages), JniHandleOwnership.TransferLocalRef, typeof (global::Twilio.IPMessaging.IMessage));
		}

		static Delegate cb_removeMessage_Lcom_twilio_ipmessaging_Message_Lcom_twilio_ipmessaging_Constants_StatusListener_;
#pragma warning disable 0169
		static Delegate GetRemoveMessage_Lcom_twilio_ipmessaging_Message_Lcom_twilio_ipmessaging_Constants_StatusListener_Handler ()
		{
			if (cb_removeMessage_Lcom_twilio_ipmessaging_Message_Lcom_twilio_ipmessaging_Constants_StatusListener_ == null)
				cb_removeMessage_Lcom_twilio_ipmessaging_Message_Lcom_twilio_ipmessaging_Constants_StatusListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_RemoveMessage_Lcom_twilio_ipmessaging_Message_Lcom_twilio_ipmessaging_Constants_StatusListener_);
			return cb_removeMessage_Lcom_twilio_ipmessaging_Message_Lcom_twilio_ipmessaging_Constants_StatusListener_;
		}

		static void n_RemoveMessage_Lcom_twilio_ipmessaging_Message_Lcom_twilio_ipmessaging_Constants_StatusListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			IMessages __this = global::Java.Lang.Object.GetObject<IMessages> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Both the message and the listener are wrapped without taking ownership, because the
			// JVM still owns these references.
			global::Twilio.IPMessaging.IMessage p0 = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.IMessage> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Twilio.IPMessaging.ConstantsStatusListener p1 = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.ConstantsStatusListener> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.RemoveMessage (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_removeMessage_Lcom_twilio_ipmessaging_Message_Lcom_twilio_ipmessaging_Constants_StatusListener_;
		public unsafe void RemoveMessage (global::Twilio.IPMessaging.IMessage p0, global::Twilio.IPMessaging.ConstantsStatusListener p1)
		{
			if (id_removeMessage_Lcom_twilio_ipmessaging_Message_Lcom_twilio_ipmessaging_Constants_StatusListener_ == IntPtr.Zero)
				id_removeMessage_Lcom_twilio_ipmessaging_Message_Lcom_twilio_ipmessaging_Constants_StatusListener_ = JNIEnv.GetMethodID (class_ref, "removeMessage", "(Lcom/twilio/ipmessaging/Message;Lcom/twilio/ipmessaging/Constants$StatusListener;)V");
			// Each JValue carries the handle of its Java-backed object. The argument order,
			// message then listener, must match the descriptor.
			JNIEnv.CallVoidMethod (Handle, id_removeMessage_Lcom_twilio_ipmessaging_Message_Lcom_twilio_ipmessaging_Constants_StatusListener_, new JValue (p0), new JValue (p1));
		}

		static Delegate cb_sendMessage_Lcom_twilio_ipmessaging_Message_Lcom_twilio_ipmessaging_Constants_StatusListener_;
#pragma warning disable 0169
		static Delegate GetSendMessage_Lcom_twilio_ipmessaging_Message_Lcom_twilio_ipmessaging_Constants_StatusListener_Handler ()
		{
			if (cb_sendMessage_Lcom_twilio_ipmessaging_Message_Lcom_twilio_ipmessaging_Constants_StatusListener_ == null)
				cb_sendMessage_Lcom_twilio_ipmessaging_Message_Lcom_twilio_ipmessaging_Constants_StatusListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SendMessage_Lcom_twilio_ipmessaging_Message_Lcom_twilio_ipmessaging_Constants_StatusListener_);
			return cb_sendMessage_Lcom_twilio_ipmessaging_Message_Lcom_twilio_ipmessaging_Constants_StatusListener_;
		}

		static void n_SendMessage_Lcom_twilio_ipmessaging_Message_Lcom_twilio_ipmessaging_Constants_StatusListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			IMessages __this = global::Java.Lang.Object.GetObject<IMessages> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Twilio.IPMessaging.IMessage p0 = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.IMessage> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Twilio.IPMessaging.ConstantsStatusListener p1 = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.ConstantsStatusListener> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SendMessage (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_sendMessage_Lcom_twilio_ipmessaging_Message_Lcom_twilio_ipmessaging_Constants_StatusListener_;
		public unsafe void SendMessage (global::Twilio.IPMessaging.IMessage p0, global::Twilio.IPMessaging.ConstantsStatusListener p1)
		{
			if (id_sendMessage_Lcom_twilio_ipmessaging_Message_Lcom_twilio_ipmessaging_Constants_StatusListener_ == IntPtr.Zero)
				id_sendMessage_Lcom_twilio_ipmessaging_Message_Lcom_twilio_ipmessaging_Constants_StatusListener_ = JNIEnv.GetMethodID (class_ref, "sendMessage", "(Lcom/twilio/ipmessaging/Message;Lcom/twilio/ipmessaging/Constants$StatusListener;)V");
			// Same argument order as RemoveMessage: the message first, then the status listener,
			// as the descriptor requires.
			JNIEnv.CallVoidMethod (Handle, id_sendMessage_Lcom_twilio_ipmessaging_Message_Lcom_twilio_ipmessaging_Constants_StatusListener_, new JValue (p0), new JValue (p1));
		}

		static Delegate cb_setAllMessagesConsumed;
#pragma warning disable 0169
		static Delegate GetSetAllMessagesConsumedHandler ()
		{
			if (cb_setAllMessagesConsumed == null)
				cb_setAllMessagesConsumed = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SetAllMessagesConsumed);
			return cb_setAllMessagesConsumed;
		}

		static void n_SetAllMessagesConsumed (IntPtr jnienv, IntPtr native__this)
		{
			IMessages __this = global::Java.Lang.Object.GetObject<IMessages> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetAllMessagesConsumed ();
		}
#pragma warning restore 0169

		IntPtr id_setAllMessagesConsumed;
		public unsafe void SetAllMessagesConsumed ()
		{
			if (id_setAllMessagesConsumed == IntPtr.Zero)
				id_setAllMessagesConsumed = JNIEnv.GetMethodID (class_ref, "setAllMessagesConsumed", "()V");
			// Takes no arguments, so the call passes no JValue.
			JNIEnv.CallVoidMethod (Handle, id_setAllMessagesConsumed);
		}

		static Delegate cb_setLastConsumedMessageIndex_J;
#pragma warning disable 0169
		static Delegate GetSetLastConsumedMessageIndex_JHandler ()
		{
			if (cb_setLastConsumedMessageIndex_J == null)
				cb_setLastConsumedMessageIndex_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetLastConsumedMessageIndex_J);
			return cb_setLastConsumedMessageIndex_J;
		}

		static void n_SetLastConsumedMessageIndex_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			IMessages __this = global::Java.Lang.Object.GetObject<IMessages> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetLastConsumedMessageIndex (p0);
		}
#pragma warning restore 0169

		IntPtr id_setLastConsumedMessageIndex_J;
		public unsafe void SetLastConsumedMessageIndex (long p0)
		{
			if (id_setLastConsumedMessageIndex_J == IntPtr.Zero)
				id_setLastConsumedMessageIndex_J = JNIEnv.GetMethodID (class_ref, "setLastConsumedMessageIndex", "(J)V");
			// The index is passed as a primitive long, matching (J)V.
			JNIEnv.CallVoidMethod (Handle, id_setLastConsumedMessageIndex_J, new JValue (p0));
		}

	}
}
