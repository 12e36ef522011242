/*
 * Connects the Java ChannelListener callback interface with managed IChannelListener code in both
 * directions. IChannelListenerInvoker wraps a Java object that implements the interface so managed
 * code can use it. Its static n_ methods are entry points where a Java call enters managed code.
 * Each one finds the managed listener for the Java receiver, wraps the argument and calls the
 * matching IChannelListener method. IChannelListenerImplementor goes the other way: it creates a
 * Java peer object and turns each callback into an EventHandler invocation with one of the
 * single-value EventArgs classes declared here. The static delegate caches are shared by all
 * instances, while each invoker owns one global class reference that it releases on disposal.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Twilio.IPMessaging {
	[global::Android.Runtime.RegisterAttribute ("com/twilio/ipmessaging/ChannelListener", DoNotGenerateAcw=true)]
	internal partial class IChannelListenerInvoker : global::Java.Lang.Object, IChannelListener {
		/// <summary>
		/// Looked up once, when the type is initialized, and shared by every instance; Validate
		/// checks each incoming handle against it.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/twilio/ipmessaging/ChannelListener");
		/// <summary>
		/// Global reference to the runtime class of this particular wrapped object, not the
		/// interface class; it stays valid across JNI calls until Dispose deletes it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns a managed IChannelListener for a raw JNI handle through the base lookup. The
		/// transfer argument decides whether the wrapper takes over the caller's JNI reference or
		/// leaves it with the caller.
		/// </summary>
		public static IChannelListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IChannelListener> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base-constructor call, so a handle of the wrong Java type is rejected
		/// before any wrapper state exists. On success the same handle is returned unchanged.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			// The message names both the object's actual Java class and the expected interface, so
			// a bad cast can be traced to its source.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						                            JNIEnv.GetClassNameFromInstance (handle), "com.twilio.ipmessaging.ChannelListener"));
			return handle;
		}

		/// <summary>
		/// Reports the per-instance class captured in the constructor as this wrapper's Java class
		/// to the Java.Lang.Object base.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Pairs with ThresholdClass so the base class knows which managed type this JNI class
		/// belongs to.
		/// </summary>
		protected override Type ThresholdType {
			get { return typeof (IChannelListenerInvoker); }
		}

		/// <summary>
		/// Validate runs first through the base-constructor argument. Only then does the body read
		/// Handle, which the base has already set.
		/// </summary>
		public IChannelListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is only good during the current
			// native frame.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			// Promoting it to a global reference lets class_ref outlive this call. The local copy
			// is deleted right after so it does not use up a slot in the JNI local-reference
			// table.
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Releases the class reference before base disposal, which handles the object handle
		/// itself.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			// The zero check plus the reset below make a second Dispose call a no-op, so the same
			// global reference is never deleted twice.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Holds the managed-to-native delegate for this callback. It is static, so one delegate
		/// serves every instance and stays reachable for as long as native code may call it.
		/// </summary>
		static Delegate cb_onAttributesChange_Ljava_util_Map_;
		IntPtr id_onAttributesChange_Ljava_util_Map_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate on the first request and returns the cached one after that. The
		/// Action&lt;IntPtr, IntPtr, IntPtr&gt; shape matches the JNI environment, receiver and
		/// single argument passed by native code.
		/// </summary>
		static Delegate GetOnAttributesChange_Ljava_util_Map_Handler ()
		{
			// Creating the delegate lazily means the JNINativeWrapper wrapping happens only for
			// callbacks that are actually requested.
			if (cb_onAttributesChange_Ljava_util_Map_ == null)
				cb_onAttributesChange_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnAttributesChange_Ljava_util_Map_);
			return cb_onAttributesChange_Ljava_util_Map_;
		}

		/// <summary>
		/// Native entry point for the map-taking callback. native__this is the Java receiver and
		/// native_p0 is the java.util.Map argument.
		/// </summary>
		static void n_OnAttributesChange_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// DoNotTransfer leaves ownership of the receiver reference with the caller; the
			// managed object found or created for it is then called as an IChannelListener.
			IChannelListener __this = global::Java.Lang.Object.GetObject<IChannelListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java map as a string-to-string IDictionary without taking over its
			// reference. Reads go through to the Java map rather than a managed copy.
			global::System.Collections.Generic.IDictionary<string, string> p0 = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnAttributesChange (p0);
		}
#pragma warning restore 0169

		static Delegate cb_onChannelHistoryLoaded_Lcom_twilio_ipmessaging_Channel_;
		IntPtr id_onChannelHistoryLoaded_Lcom_twilio_ipmessaging_Channel_;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy caching as the attributes handler, bound to the channel-argument entry point
		/// below.
		/// </summary>
		static Delegate GetOnChannelHistoryLoaded_Lcom_twilio_ipmessaging_Channel_Handler ()
		{
			if (cb_onChannelHistoryLoaded_Lcom_twilio_ipmessaging_Channel_ == null)
				cb_onChannelHistoryLoaded_Lcom_twilio_ipmessaging_Channel_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnChannelHistoryLoaded_Lcom_twilio_ipmessaging_Channel_);
			return cb_onChannelHistoryLoaded_Lcom_twilio_ipmessaging_Channel_;
		}

		/// <summary>
		/// Like the map callback, except that the argument is wrapped as an IChannel, again without
		/// taking ownership of the JNI reference.
		/// </summary>
		static void n_OnChannelHistoryLoaded_Lcom_twilio_ipmessaging_Channel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IChannelListener __this = global::Java.Lang.Object.GetObject<IChannelListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			IChannel p0 = global::Java.Lang.Object.GetObject<IChannel> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnChannelHistoryLoaded (p0);
		}
#pragma warning restore 0169

		static Delegate cb_onMemberChange_Lcom_twilio_ipmessaging_Member_;
		IntPtr id_onMemberChange_Lcom_twilio_ipmessaging_Member_;
#pragma warning disable 0169
		static Delegate GetOnMemberChange_Lcom_twilio_ipmessaging_Member_Handler ()
		{
			if (cb_onMemberChange_Lcom_twilio_ipmessaging_Member_ == null)
				cb_onMemberChange_Lcom_twilio_ipmessaging_Member_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnMemberChange_Lcom_twilio_ipmessaging_Member_);
			return cb_onMemberChange_Lcom_twilio_ipmessaging_Member_;
		}

		/// <summary>
		/// The member callbacks (change, delete, join, typing ended, typing started) share this
		/// pattern: resolve the receiver, wrap the IMember argument with DoNotTransfer, then call
		/// the method of the same name.
		/// </summary>
		static void n_OnMemberChange_Lcom_twilio_ipmessaging_Member_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IChannelListener __this = global::Java.Lang.Object.GetObject<IChannelListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			IMember p0 = global::Java.Lang.Object.GetObject<IMember> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnMemberChange (p0);
		}
#pragma warning restore 0169

		static Delegate cb_onMemberDelete_Lcom_twilio_ipmessaging_Member_;
		IntPtr id_onMemberDelete_Lcom_twilio_ipmessaging_Member_;
#pragma warning disable 0169
		static Delegate GetOnMemberDelete_Lcom_twilio_ipmessaging_Member_Handler ()
		{
			if (cb_onMemberDelete_Lcom_twilio_ipmessaging_Member_ == null)
				cb_onMemberDelete_Lcom_twilio_ipmessaging_Member_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnMemberDelete_Lcom_twilio_ipmessaging_Member_);
			return cb_onMemberDelete_Lcom_twilio_ipmessaging_Member_;
		}

		static void n_OnMemberDelete_Lcom_twilio_ipmessaging_Member_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IChannelListener __this = global::Java.Lang.Object.GetObject<IChannelListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			IMember p0 = global::Java.Lang.Object.GetObject<IMember> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnMemberDelete (p0);
		}
#pragma warning restore 0169

		static Delegate cb_onMemberJoin_Lcom_twilio_ipmessaging_Member_;
		IntPtr id_onMemberJoin_Lcom_twilio_ipmessaging_Member_;
#pragma warning disable 0169
		static Delegate GetOnMemberJoin_Lcom_twilio_ipmessaging_Member_Handler ()
		{
			if (cb_onMemberJoin_Lcom_twilio_ipmessaging_Member_ == null)
				cb_onMemberJoin_Lcom_twilio_ipmessaging_Member_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnMemberJoin_Lcom_twilio_ipmessaging_Member_);
			return cb_onMemberJoin_Lcom_twilio_ipmessaging_Member_;
		}

		static void n_OnMemberJoin_Lcom_twilio_ipmessaging_Member_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IChannelListener __this = global::Java.Lang.Object.GetObject<IChannelListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			IMember p0 = global::Java.Lang.Object.GetObject<IMember> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnMemberJoin (p0);
		}
#pragma warning restore 0169

		static Delegate cb_onMessageAdd_Lcom_twilio_ipmessaging_Message_;
		IntPtr id_onMessageAdd_Lcom_twilio_ipmessaging_Message_;
#pragma warning disable 0169
		static Delegate GetOnMessageAdd_Lcom_twilio_ipmessaging_Message_Handler ()
		{
			if (cb_onMessageAdd_Lcom_twilio_ipmessaging_Message_ == null)
				cb_onMessageAdd_Lcom_twilio_ipmessaging_Message_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnMessageAdd_Lcom_twilio_ipmessaging_Message_);
			return cb_onMessageAdd_Lcom_twilio_ipmessaging_Message_;
		}

		/// <summary>
		/// The message callbacks (add, change, delete) follow the same pattern with an IMessage
		/// argument.
		/// </summary>
		static void n_OnMessageAdd_Lcom_twilio_ipmessaging_Message_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IChannelListener __this = global::Java.Lang.Object.GetObject<IChannelListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			IMessage p0 = global::Java.Lang.Object.GetObject<IMessage> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnMessageAdd (p0);
		}
#pragma warning restore 0169

		static Delegate cb_onMessageChange_Lcom_twilio_ipmessaging_Message_;
		IntPtr id_onMessageChange_Lcom_twilio_ipmessaging_Message_;
#pragma warning disable 0169
		static Delegate GetOnMessageChange_Lcom_twilio_ipmessaging_Message_Handler ()
		{
			if (cb_onMessageChange_Lcom_twilio_ipmessaging_Message_ == null)
				cb_onMessageChange_Lcom_twilio_ipmessaging_Message_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnMessageChange_Lcom_twilio_ipmessaging_Message_);
			return cb_onMessageChange_Lcom_twilio_ipmessaging_Message_;
		}

		static void n_OnMessageChange_Lcom_twilio_ipmessaging_Message_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IChannelListener __this = global::Java.Lang.Object.GetObject<IChannelListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			IMessage p0 = global::Java.Lang.Object.GetObject<IMessage> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnMessageChange (p0);
		}
#pragma warning restore 0169

		static Delegate cb_onMessageDelete_Lcom_twilio_ipmessaging_Message_;
		IntPtr id_onMessageDelete_Lcom_twilio_ipmessaging_Message_;
#pragma warning disable 0169
		static Delegate GetOnMessageDelete_Lcom_twilio_ipmessaging_Message_Handler ()
		{
			if (cb_onMessageDelete_Lcom_twilio_ipmessaging_Message_ == null)
				cb_onMessageDelete_Lcom_twilio_ipmessaging_Message_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnMessageDelete_Lcom_twilio_ipmessaging_Message_);
			return cb_onMessageDelete_Lcom_twilio_ipmessaging_Message_;
		}

		static void n_OnMessageDelete_Lcom_twilio_ipmessaging_Message_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IChannelListener __this = global::Java.Lang.Object.GetObject<IChannelListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			IMessage p0 = global::Java.Lang.Object.GetObject<IMessage> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnMessageDelete (p0);
		}
#pragma warning restore 0169

		static Delegate cb_onTypingEnded_Lcom_twilio_ipmessaging_Member_;
		IntPtr id_onTypingEnded_Lcom_twilio_ipmessaging_Member_;
#pragma warning disable 0169
		static Delegate GetOnTypingEnded_Lcom_twilio_ipmessaging_Member_Handler ()
		{
			if (cb_onTypingEnded_Lcom_twilio_ipmessaging_Member_ == null)
				cb_onTypingEnded_Lcom_twilio_ipmessaging_Member_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnTypingEnded_Lcom_twilio_ipmessaging_Member_);
			return cb_onTypingEnded_Lcom_twilio_ipmessaging_Member_;
		}

		static void n_OnTypingEnded_Lcom_twilio_ipmessaging_Member_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IChannelListener __this = global::Java.Lang.Object.GetObject<IChannelListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			IMember p0 = global::Java.Lang.Object.GetObject<IMember> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnTypingEnded (p0);
		}
#pragma warning restore 0169

		static Delegate cb_onTypingStarted_Lcom_twilio_ipmessaging_Member_;
		IntPtr id_onTypingStarted_Lcom_twilio_ipmessaging_Member_;
#pragma warning disable 0169
		static Delegate GetOnTypingStarted_Lcom_twilio_ipmessaging_Member_Handler ()
		{
			if (cb_onTypingStarted_Lcom_twilio_ipmessaging_Member_ == null)
				cb_onTypingStarted_Lcom_twilio_ipmessaging_Member_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnTypingStarted_Lcom_twilio_ipmessaging_Member_);
			return cb_onTypingStarted_Lcom_twilio_ipmessaging_Member_;
		}

		/// <summary>
		/// The last entry point; like the others, it has no return value and forwards exactly one
		/// argument.
		/// </summary>
		static void n_OnTypingStarted_Lcom_twilio_ipmessaging_Member_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IChannelListener __this = global::Java.Lang.Object.GetObject<IChannelListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			IMember p0 = global::Java.Lang.Object.GetObject<IMember> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnTypingStarted (p0);
		}
#pragma warning restore 0169
	}

	/// <summary>
	/// Event data for the attributes callback. Each EventArgs class below holds one value, set only
	/// in its constructor and exposed read-only as P0. A null argument is stored as null.
	/// </summary>
	public class AttributesChangeEventArgs : global::System.EventArgs {

		public AttributesChangeEventArgs (global::System.Collections.Generic.IDictionary<string, string> p0)
		{
			this.p0 = p0;
		}

		/// <summary>
		/// The dictionary is kept by reference, so changes made through the original map show up
		/// through P0.
		/// </summary>
		global::System.Collections.Generic.IDictionary<string, string> p0;
		public global::System.Collections.Generic.IDictionary<string, string> P0 {
			get { return p0; }
		}
	}

	/// <summary>
	/// Carries the channel passed to the history-loaded callback.
	/// </summary>
	public class ChannelHistoryLoadedEventArgs : global::System.EventArgs {

		public ChannelHistoryLoadedEventArgs (global::Twilio.IPMessaging.IChannel p0)
		{
			this.p0 = p0;
		}

		global::Twilio.IPMessaging.IChannel p0;
		public global::Twilio.IPMessaging.IChannel P0 {
			get { return p0; }
		}
	}

	/// <summary>
	/// The member change, delete and join classes each carry the IMember passed to their callback.
	/// </summary>
	public class MemberChangeEventArgs : global::System.EventArgs {

		public MemberChangeEventArgs (global::Twilio.IPMessaging.IMember p0)
		{
			this.p0 = p0;
		}

		global::Twilio.IPMessaging.IMember p0;
		public global::Twilio.IPMessaging.IMember P0 {
			get { return p0; }
		}
	}

	public class MemberDeleteEventArgs : global::System.EventArgs {

		public MemberDeleteEventArgs (global::Twilio.IPMessaging.IMember p0)
		{
			this.p0 = p0;
		}

		global::Twilio.IPMessaging.IMember p0;
		public global::Twilio.IPMessaging.IMember P0 {
			get { return p0; }
		}
	}

	public class MemberJoinEventArgs : global::System.EventArgs {

		public MemberJoinEventArgs (global::Twilio.IPMessaging.IMember p0)
		{
			this.p0 = p0;
		}

		global::Twilio.IPMessaging.IMember p0;
		public global::Twilio.IPMessaging.IMember P0 {
			get { return p0; }
		}
	}

	/// <summary>
	/// The message add, change and delete classes each carry the IMessage passed to their callback.
	/// </summary>
	public class MessageAddEventArgs : global::System.EventArgs {

		public MessageAddEventArgs (global::Twilio.IPMessaging.IMessage p0)
		{
			this.p0 = p0;
		}

		global::Twilio.IPMessaging.IMessage p0;
		public global::Twilio.IPMessaging.IMessage P0 {
			get { return p0; }
		}
	}

	public class MessageChangeEventArgs : global::System.EventArgs {

		public MessageChangeEventArgs (global::Twilio.IPMessaging.IMessage p0)
		{
			this.p0 = p0;
		}

		global::Twilio.IPMessaging.IMessage p0;
		public global::Twilio.IPMessaging.IMessage P0 {
			get { return p0; }
		}
	}

	public class MessageDeleteEventArgs : global::System.EventArgs {

		public MessageDeleteEventArgs (global::Twilio.IPMessaging.IMessage p0)
		{
			this.p0 = p0;
		}

		global::Twilio.IPMessaging.IMessage p0;
		public global::Twilio.IPMessaging.IMessage P0 {
			get { return p0; }
		}
	}

	/// <summary>
	/// The two typing classes carry the member whose typing state the callback reports.
	/// </summary>
	public class TypingEndedEventArgs : global::System.EventArgs {

		public TypingEndedEventArgs (global::Twilio.IPMessaging.IMember p0)
		{
			this.p0 = p0;
		}

		global::Twilio.IPMessaging.IMember p0;
		public global::Twilio.IPMessaging.IMember P0 {
			get { return p0; }
		}
	}

	public class TypingStartedEventArgs : global::System.EventArgs {

		public TypingStartedEventArgs (global::Twilio.IPMessaging.IMember p0)
		{
			this.p0 = p0;
		}

		global::Twilio.IPMessaging.IMember p0;
		public global::Twilio.IPMessaging.IMember P0 {
			get { return p0; }
		}
	}

	/// <summary>
	/// The registered name is the Java class that backs instances of this type, and the constructor
	/// below instantiates that class by the same name.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("mono/com/twilio/ipmessaging/ChannelListenerImplementor")]
	internal sealed class IChannelListenerImplementor : global::Java.Lang.Object, IChannelListener {
		/// <summary>
		/// Passed unchanged as the sender of every event raised by this instance.
		/// </summary>
		object sender;

		/// <summary>
		/// StartCreateInstance looks up the Java class and allocates an instance with the
		/// no-argument "()V" constructor signature. TransferLocalRef hands the resulting local
		/// reference to the base class to own.
		/// </summary>
		public IChannelListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/twilio/ipmessaging/ChannelListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			// Finishes creating the Java instance started in the base-constructor call, using the
			// same "()V" signature. The Java peer is ready only after this call.
			global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
			this.sender = sender;
		}


		/// <summary>
		/// Each On method here raises the handler field of the same name with the stored sender and
		/// a new EventArgs wrapping the argument. If that field is null, the callback is dropped.
		/// </summary>
		public void OnAttributesChange (global::System.Collections.Generic.IDictionary<string, string> p0)
		{
			// Copying the field into a local first means the null check and the call use the same
			// delegate, even if the field is set to null in between.
			var __h = OnAttributesChangeHandler;
			if (__h != null)
				__h (sender, new AttributesChangeEventArgs (p0));
		}
		
		public void OnChannelHistoryLoaded (global::Twilio.IPMessaging.IChannel p0)
		{
			var __h = OnChannelHistoryLoadedHandler;
			if (__h != null)
				__h (sender, new ChannelHistoryLoadedEventArgs (p0));
		}
		
		public void OnMemberChange (global::Twilio.IPMessaging.IMember p0)
		{
			var __h = OnMemberChangeHandler;
			if (__h != null)
				__h (sender, new MemberChangeEventArgs (p0));
		}
		
		public void OnMemberDelete (global::Twilio.IPMessaging.IMember p0)
		{
			var __h = OnMemberDeleteHandler;
			if (__h != null)
				__h (sender, new MemberDeleteEventArgs (p0));
		}
		
		public void OnMemberJoin (global::Twilio.IPMessaging.IMember p0)
		{
			var __h = OnMemberJoinHandler;
			if (__h != null)
				__h (sender, new MemberJoinEventArgs (p0));
		}
		
		public void OnMessageAdd (global::Twilio.IPMessaging.IMessage p0)
		{
			var __h = OnMessageAddHandler;
			if (__h != null)
				__h (sender, new MessageAddEventArgs (p0));
		}
		
		public void OnMessageChange (global::Twilio.IPMessaging.IMessage p0)
		{
			var __h = OnMessageChangeHandler;
			if (__h != null)
				__h (sender, new MessageChangeEventArgs (p0));
		}
		
		public void OnMessageDelete (global::Twilio.IPMessaging.IMessage p0)
		{
			var __h = OnMessageDeleteHandler;
			if (__h != null)
				__h (sender, new MessageDeleteEventArgs (p0));
		}
		
		public void OnTypingEnded (global::Twilio.IPMessaging.IMember p0)
		{
			var __h = OnTypingEndedHandler;
			if (__h != null)
				__h (sender, new TypingEndedEventArgs (p0));
		}
		
		public void OnTypingStarted (global::Twilio.IPMessaging.IMember p0)
		{
			var __h = OnTypingStartedHandler;
			if (__h != null)
				__h (sender, new TypingStartedEventArgs (p0));
		}
		
		/// <summary>
		/// Public fields, not events, so callers combine or remove delegates on them directly. Any
		/// of the ten may be null at any time.
		/// </summary>
		public global::System.EventHandler<AttributesChangeEventArgs> OnAttributesChangeHandler;
		public global::System.EventHandler<ChannelHistoryLoadedEventArgs> OnChannelHistoryLoadedHandler;
		public global::System.EventHandler<MemberChangeEventArgs> OnMemberChangeHandler;
		public global::System.EventHandler<MemberDeleteEventArgs> OnMemberDeleteHandler;
		public global::System.EventHandler<MemberJoinEventArgs> OnMemberJoinHandler;
		public global::System.EventHandler<MessageAddEventArgs> OnMessageAddHandler;
		public global::System.EventHandler<MessageChangeEventArgs> OnMessageChangeHandler;
		public global::System.EventHandler<MessageDeleteEventArgs> OnMessageDeleteHandler;
		public global::System.EventHandler<TypingEndedEventArgs> OnTypingEndedHandler;
		public global::System.EventHandler<TypingStartedEventArgs> OnTypingStartedHandler;

		/// <summary>
		/// Returns true only when all ten handler fields are null. That lets a caller tell when the
		/// implementor no longer forwards anything.
		/// </summary>
		internal static bool __IsEmpty (IChannelListenerImplementor value)
		{
			// A single non-null handler, such as only OnMessageAddHandler, makes the result false.
			return value.OnAttributesChangeHandler == null && value.OnChannelHistoryLoadedHandler == null && value.OnMemberChangeHandler == null && value.OnMemberDeleteHandler == null && value.OnMemberJoinHandler == null && value.OnMessageAddHandler == null && value.OnMessageChangeHandler == null && value.OnMessageDeleteHandler == null && value.OnTypingEndedHandler == null && value.OnTypingStartedHandler == null;
		}
	}
}
