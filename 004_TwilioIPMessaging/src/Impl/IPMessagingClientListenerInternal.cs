/*
 * Bridges callbacks from the Java listener class named in the Register attribute into managed
 * code. Each Java event method has a pair of statics: a getter that builds a JNI-callable delegate
 * once and caches it in a cb_ field, and an n_ trampoline that the delegate points at. When Java
 * fires an event, the trampoline finds the managed peer for the native this handle, turns each JNI
 * argument into a managed wrapper or string, and calls the matching instance method such as
 * OnChannelAdd. The class handle, cached delegates and method-id slots are static, so every
 * instance shares them.
 */
using System;
using Android.Runtime;

namespace Twilio.IPMessaging.Impl
{
	[global::Android.Runtime.Register ("com/twilio/ipmessaging/impl/IPMessagingClientListenerInternal", DoNotGenerateAcw=true)]
	public partial class IPMessagingClientListenerInternal : global::Java.Lang.Object
	{
		/// <summary>
		/// Cached JNI class reference, filled in by JNIEnv.FindClass on the first read of
		/// class_ref; it is passed by ref so later reads reuse the stored handle instead of
		/// searching again.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Looks the class up by its slash-separated JNI name, which must match the name in the
		/// Register attribute or lookups will resolve a different Java class.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/twilio/ipmessaging/impl/IPMessagingClientListenerInternal", ref java_class_handle);
			}
		}

		/// <summary>
		/// Reports to the Java.Lang.Object base which Java class this binding stands for, using the
		/// cached handle from class_ref.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Managed half of the same pairing as ThresholdClass; both name this one class, so they
		/// must change together.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (IPMessagingClientListenerInternal); }
		}

		/// <summary>
		/// Wraps an existing Java object handle; transfer says whether the new wrapper takes over
		/// the JNI reference or leaves it with the caller. Java.Lang.Object.GetObject uses this
		/// shape of constructor when a trampoline below needs a peer that does not exist yet.
		/// </summary>
		protected IPMessagingClientListenerInternal (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Slot for the JNI method id of the Java constructor taking a TwilioIPMessagingClientImpl,
		/// as the descriptor in its name spells out; as a static IntPtr it starts at IntPtr.Zero.
		/// </summary>
		static IntPtr id_ctor_Lcom_twilio_ipmessaging_impl_TwilioIPMessagingClientImpl_;

		/// <summary>
		/// Field names follow JNI descriptors: the Java method name, then each parameter type, with
		/// L...; for an object class (slashes turned to underscores) and J for a long. This one
		/// caches the delegate for onAttributesChange(String).
		/// </summary>
		static Delegate cb_onAttributesChange_Ljava_lang_String_;
		/// <summary>
		/// JNI method-id slot for onAttributesChange; starts at IntPtr.Zero like every id_ field
		/// here.
		/// </summary>
		static IntPtr id_onAttributesChange_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on first call and returns the same instance afterwards; holding it
		/// in a static field keeps it reachable, so it is not collected while Java may still call
		/// through it.
		/// </summary>
		static Delegate GetOnAttributesChange_Ljava_lang_String_Handler ()
		{
			// The Action cast fixes the native shape: JNI environment pointer, receiver handle,
			// then one argument handle. JNINativeWrapper.CreateDelegate wraps the trampoline so it
			// can be called from native code.
			if (cb_onAttributesChange_Ljava_lang_String_ == null)
				cb_onAttributesChange_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnAttributesChange_Ljava_lang_String_);
			return cb_onAttributesChange_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point for onAttributesChange: jnienv is the calling thread's JNI environment,
		/// native__this the Java listener, native_attribute a jstring.
		/// </summary>
		static void n_OnAttributesChange_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_attribute)
		{
			// DoNotTransfer leaves the JNI reference owned by the Java caller, so the wrapper
			// never releases a handle it was only lent; the call yields the managed peer for that
			// Java object.
			IPMessagingClientListenerInternal __this = global::Java.Lang.Object.GetObject<IPMessagingClientListenerInternal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the jstring into a managed string, again without taking over the reference.
			string attribute = Android.Runtime.JNIEnv.GetString (native_attribute, JniHandleOwnership.DoNotTransfer);
			// Dispatch happens only after every argument is converted, so the instance method sees
			// managed values only.
			__this.OnAttributesChange (attribute);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for onChannelAdd(ChannelImpl); the parameter is the concrete impl class,
		/// unlike onChannelInvite, which takes the Channel interface.
		/// </summary>
		static Delegate cb_onChannelAdd_Lcom_twilio_ipmessaging_impl_ChannelImpl_;
		static IntPtr id_onChannelAdd_Lcom_twilio_ipmessaging_impl_ChannelImpl_;
#pragma warning disable 0169
		/// <summary>
		/// Same once-only build and cache as the attribute handler, bound to the channel-add
		/// trampoline.
		/// </summary>
		static Delegate GetOnChannelAdd_Lcom_twilio_ipmessaging_impl_ChannelImpl_Handler ()
		{
			if (cb_onChannelAdd_Lcom_twilio_ipmessaging_impl_ChannelImpl_ == null)
				cb_onChannelAdd_Lcom_twilio_ipmessaging_impl_ChannelImpl_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnChannelAdd_Lcom_twilio_ipmessaging_impl_ChannelImpl_);
			return cb_onChannelAdd_Lcom_twilio_ipmessaging_impl_ChannelImpl_;
		}

		/// <summary>
		/// Receives a Java ChannelImpl handle and forwards it as a managed ChannelImpl wrapper.
		/// </summary>
		static void n_OnChannelAdd_Lcom_twilio_ipmessaging_impl_ChannelImpl_ (IntPtr jnienv, IntPtr native__this, IntPtr native_channel)
		{
			IPMessagingClientListenerInternal __this = global::Java.Lang.Object.GetObject<IPMessagingClientListenerInternal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Requests the concrete ChannelImpl class, so the handler gets class members rather
			// than only an interface view.
			global::Twilio.IPMessaging.Impl.ChannelImpl channel = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.Impl.ChannelImpl> (native_channel, JniHandleOwnership.DoNotTransfer);
			__this.OnChannelAdd (channel);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate and method-id slot for onChannelChange(ChannelImpl), the same one-object shape
		/// as channel add.
		/// </summary>
		static Delegate cb_onChannelChange_Lcom_twilio_ipmessaging_impl_ChannelImpl_;
		static IntPtr id_onChannelChange_Lcom_twilio_ipmessaging_impl_ChannelImpl_;
#pragma warning disable 0169
		/// <summary>
		/// Caches the onChannelChange delegate; first call creates it, later calls return the
		/// stored one.
		/// </summary>
		static Delegate GetOnChannelChange_Lcom_twilio_ipmessaging_impl_ChannelImpl_Handler ()
		{
			if (cb_onChannelChange_Lcom_twilio_ipmessaging_impl_ChannelImpl_ == null)
				cb_onChannelChange_Lcom_twilio_ipmessaging_impl_ChannelImpl_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnChannelChange_Lcom_twilio_ipmessaging_impl_ChannelImpl_);
			return cb_onChannelChange_Lcom_twilio_ipmessaging_impl_ChannelImpl_;
		}

		/// <summary>
		/// Converts the channel handle and hands it to OnChannelChange; the receiver is resolved
		/// first, as in every trampoline here.
		/// </summary>
		static void n_OnChannelChange_Lcom_twilio_ipmessaging_impl_ChannelImpl_ (IntPtr jnienv, IntPtr native__this, IntPtr native_channel)
		{
			IPMessagingClientListenerInternal __this = global::Java.Lang.Object.GetObject<IPMessagingClientListenerInternal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Twilio.IPMessaging.Impl.ChannelImpl channel = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.Impl.ChannelImpl> (native_channel, JniHandleOwnership.DoNotTransfer);
			__this.OnChannelChange (channel);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate for onChannelCreated(ChannelImpl), kept separate from onChannelAdd because Java
		/// calls them as two methods.
		/// </summary>
		static Delegate cb_onChannelCreated_Lcom_twilio_ipmessaging_impl_ChannelImpl_;
		static IntPtr id_onChannelCreated_Lcom_twilio_ipmessaging_impl_ChannelImpl_;
#pragma warning disable 0169
		/// <summary>
		/// Once-only creation of the channel-created delegate.
		/// </summary>
		static Delegate GetOnChannelCreated_Lcom_twilio_ipmessaging_impl_ChannelImpl_Handler ()
		{
			if (cb_onChannelCreated_Lcom_twilio_ipmessaging_impl_ChannelImpl_ == null)
				cb_onChannelCreated_Lcom_twilio_ipmessaging_impl_ChannelImpl_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnChannelCreated_Lcom_twilio_ipmessaging_impl_ChannelImpl_);
			return cb_onChannelCreated_Lcom_twilio_ipmessaging_impl_ChannelImpl_;
		}

		/// <summary>
		/// Forwards onChannelCreated with a ChannelImpl wrapper; the Java caller keeps ownership of
		/// both references.
		/// </summary>
		static void n_OnChannelCreated_Lcom_twilio_ipmessaging_impl_ChannelImpl_ (IntPtr jnienv, IntPtr native__this, IntPtr native_channel)
		{
			IPMessagingClientListenerInternal __this = global::Java.Lang.Object.GetObject<IPMessagingClientListenerInternal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Twilio.IPMessaging.Impl.ChannelImpl channel = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.Impl.ChannelImpl> (native_channel, JniHandleOwnership.DoNotTransfer);
			__this.OnChannelCreated (channel);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate for onChannelDelete(ChannelImpl).
		/// </summary>
		static Delegate cb_onChannelDelete_Lcom_twilio_ipmessaging_impl_ChannelImpl_;
		static IntPtr id_onChannelDelete_Lcom_twilio_ipmessaging_impl_ChannelImpl_;
#pragma warning disable 0169
		/// <summary>
		/// Lazily creates and caches the channel-delete delegate.
		/// </summary>
		static Delegate GetOnChannelDelete_Lcom_twilio_ipmessaging_impl_ChannelImpl_Handler ()
		{
			if (cb_onChannelDelete_Lcom_twilio_ipmessaging_impl_ChannelImpl_ == null)
				cb_onChannelDelete_Lcom_twilio_ipmessaging_impl_ChannelImpl_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnChannelDelete_Lcom_twilio_ipmessaging_impl_ChannelImpl_);
			return cb_onChannelDelete_Lcom_twilio_ipmessaging_impl_ChannelImpl_;
		}

		/// <summary>
		/// Forwards onChannelDelete; the wrapper shares the Java object the caller passed, so what
		/// the handler sees depends on that object's state at call time.
		/// </summary>
		static void n_OnChannelDelete_Lcom_twilio_ipmessaging_impl_ChannelImpl_ (IntPtr jnienv, IntPtr native__this, IntPtr native_channel)
		{
			IPMessagingClientListenerInternal __this = global::Java.Lang.Object.GetObject<IPMessagingClientListenerInternal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Twilio.IPMessaging.Impl.ChannelImpl channel = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.Impl.ChannelImpl> (native_channel, JniHandleOwnership.DoNotTransfer);
			__this.OnChannelDelete (channel);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate for onChannelInvite(Channel): the descriptor names the public Channel
		/// interface, not ChannelImpl.
		/// </summary>
		static Delegate cb_onChannelInvite_Lcom_twilio_ipmessaging_Channel_;
		static IntPtr id_onChannelInvite_Lcom_twilio_ipmessaging_Channel_;
#pragma warning disable 0169
		/// <summary>
		/// Once-only creation of the invite delegate.
		/// </summary>
		static Delegate GetOnChannelInvite_Lcom_twilio_ipmessaging_Channel_Handler ()
		{
			if (cb_onChannelInvite_Lcom_twilio_ipmessaging_Channel_ == null)
				cb_onChannelInvite_Lcom_twilio_ipmessaging_Channel_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnChannelInvite_Lcom_twilio_ipmessaging_Channel_);
			return cb_onChannelInvite_Lcom_twilio_ipmessaging_Channel_;
		}

		/// <summary>
		/// Same three-handle shape as the other single-channel callbacks, but the argument is typed
		/// through the interface.
		/// </summary>
		static void n_OnChannelInvite_Lcom_twilio_ipmessaging_Channel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_channel)
		{
			IPMessagingClientListenerInternal __this = global::Java.Lang.Object.GetObject<IPMessagingClientListenerInternal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Requesting IChannel gives an interface-typed wrapper, so the handler can rely only
			// on IChannel members.
			global::Twilio.IPMessaging.IChannel channel = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.IChannel> (native_channel, JniHandleOwnership.DoNotTransfer);
			__this.OnChannelInvite (channel);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate for onChannelSync(ChannelImpl).
		/// </summary>
		static Delegate cb_onChannelSync_Lcom_twilio_ipmessaging_impl_ChannelImpl_;
		static IntPtr id_onChannelSync_Lcom_twilio_ipmessaging_impl_ChannelImpl_;
#pragma warning disable 0169
		/// <summary>
		/// Lazily creates and caches the channel-sync delegate.
		/// </summary>
		static Delegate GetOnChannelSync_Lcom_twilio_ipmessaging_impl_ChannelImpl_Handler ()
		{
			if (cb_onChannelSync_Lcom_twilio_ipmessaging_impl_ChannelImpl_ == null)
				cb_onChannelSync_Lcom_twilio_ipmessaging_impl_ChannelImpl_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnChannelSync_Lcom_twilio_ipmessaging_impl_ChannelImpl_);
			return cb_onChannelSync_Lcom_twilio_ipmessaging_impl_ChannelImpl_;
		}

		/// <summary>
		/// Forwards onChannelSync with the concrete ChannelImpl wrapper.
		/// </summary>
		static void n_OnChannelSync_Lcom_twilio_ipmessaging_impl_ChannelImpl_ (IntPtr jnienv, IntPtr native__this, IntPtr native_channel)
		{
			IPMessagingClientListenerInternal __this = global::Java.Lang.Object.GetObject<IPMessagingClientListenerInternal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Twilio.IPMessaging.Impl.ChannelImpl channel = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.Impl.ChannelImpl> (native_channel, JniHandleOwnership.DoNotTransfer);
			__this.OnChannelSync (channel);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate for onError(ErrorInfo), whose argument reaches managed code as IErrorInfo.
		/// </summary>
		static Delegate cb_onError_Lcom_twilio_ipmessaging_ErrorInfo_;
		static IntPtr id_onError_Lcom_twilio_ipmessaging_ErrorInfo_;
#pragma warning disable 0169
		/// <summary>
		/// Once-only creation of the error delegate.
		/// </summary>
		static Delegate GetOnError_Lcom_twilio_ipmessaging_ErrorInfo_Handler ()
		{
			if (cb_onError_Lcom_twilio_ipmessaging_ErrorInfo_ == null)
				cb_onError_Lcom_twilio_ipmessaging_ErrorInfo_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnError_Lcom_twilio_ipmessaging_ErrorInfo_);
			return cb_onError_Lcom_twilio_ipmessaging_ErrorInfo_;
		}

		/// <summary>
		/// Delivers Java error reports to OnError; no check is made here, so errors are routed like
		/// any other event.
		/// </summary>
		static void n_OnError_Lcom_twilio_ipmessaging_ErrorInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_errorInfo)
		{
			IPMessagingClientListenerInternal __this = global::Java.Lang.Object.GetObject<IPMessagingClientListenerInternal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the error object through the IErrorInfo interface without taking its
			// reference.
			global::Twilio.IPMessaging.IErrorInfo errorInfo = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.IErrorInfo> (native_errorInfo, JniHandleOwnership.DoNotTransfer);
			__this.OnError (errorInfo);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate for onMemberChange(Member, Channel); two object parameters mean a four-handle
		/// native shape.
		/// </summary>
		static Delegate cb_onMemberChange_Lcom_twilio_ipmessaging_Member_Lcom_twilio_ipmessaging_Channel_;
		static IntPtr id_onMemberChange_Lcom_twilio_ipmessaging_Member_Lcom_twilio_ipmessaging_Channel_;
#pragma warning disable 0169
		/// <summary>
		/// Once-only creation of the member-change delegate.
		/// </summary>
		static Delegate GetOnMemberChange_Lcom_twilio_ipmessaging_Member_Lcom_twilio_ipmessaging_Channel_Handler ()
		{
			// The four-IntPtr Action adds a second argument handle after the receiver; member
			// comes before channel, matching the descriptor.
			if (cb_onMemberChange_Lcom_twilio_ipmessaging_Member_Lcom_twilio_ipmessaging_Channel_ == null)
				cb_onMemberChange_Lcom_twilio_ipmessaging_Member_Lcom_twilio_ipmessaging_Channel_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnMemberChange_Lcom_twilio_ipmessaging_Member_Lcom_twilio_ipmessaging_Channel_);
			return cb_onMemberChange_Lcom_twilio_ipmessaging_Member_Lcom_twilio_ipmessaging_Channel_;
		}

		/// <summary>
		/// Argument order is member then channel, the reverse of the typing callbacks below, so a
		/// shared handler must not assume one order.
		/// </summary>
		static void n_OnMemberChange_Lcom_twilio_ipmessaging_Member_Lcom_twilio_ipmessaging_Channel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_member, IntPtr native_channel)
		{
			IPMessagingClientListenerInternal __this = global::Java.Lang.Object.GetObject<IPMessagingClientListenerInternal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Twilio.IPMessaging.IMember member = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.IMember> (native_member, JniHandleOwnership.DoNotTransfer);
			global::Twilio.IPMessaging.IChannel channel = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.IChannel> (native_channel, JniHandleOwnership.DoNotTransfer);
			// Both wrappers are built before the call, so a failure converting either one stops
			// the event before OnMemberChange runs.
			__this.OnMemberChange (member, channel);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate for onMemberDelete(Member, Channel), member first.
		/// </summary>
		static Delegate cb_onMemberDelete_Lcom_twilio_ipmessaging_Member_Lcom_twilio_ipmessaging_Channel_;
		static IntPtr id_onMemberDelete_Lcom_twilio_ipmessaging_Member_Lcom_twilio_ipmessaging_Channel_;
#pragma warning disable 0169
		/// <summary>
		/// Lazily creates and caches the member-delete delegate.
		/// </summary>
		static Delegate GetOnMemberDelete_Lcom_twilio_ipmessaging_Member_Lcom_twilio_ipmessaging_Channel_Handler ()
		{
			if (cb_onMemberDelete_Lcom_twilio_ipmessaging_Member_Lcom_twilio_ipmessaging_Channel_ == null)
				cb_onMemberDelete_Lcom_twilio_ipmessaging_Member_Lcom_twilio_ipmessaging_Channel_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnMemberDelete_Lcom_twilio_ipmessaging_Member_Lcom_twilio_ipmessaging_Channel_);
			return cb_onMemberDelete_Lcom_twilio_ipmessaging_Member_Lcom_twilio_ipmessaging_Channel_;
		}

		/// <summary>
		/// Converts member, then channel, and calls OnMemberDelete with them in that order.
		/// </summary>
		static void n_OnMemberDelete_Lcom_twilio_ipmessaging_Member_Lcom_twilio_ipmessaging_Channel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_member, IntPtr native_channel)
		{
			IPMessagingClientListenerInternal __this = global::Java.Lang.Object.GetObject<IPMessagingClientListenerInternal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Twilio.IPMessaging.IMember member = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.IMember> (native_member, JniHandleOwnership.DoNotTransfer);
			global::Twilio.IPMessaging.IChannel channel = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.IChannel> (native_channel, JniHandleOwnership.DoNotTransfer);
			__this.OnMemberDelete (member, channel);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate for onMemberJoin(Member, Channel), the same shape as member change and delete.
		/// </summary>
		static Delegate cb_onMemberJoin_Lcom_twilio_ipmessaging_Member_Lcom_twilio_ipmessaging_Channel_;
		static IntPtr id_onMemberJoin_Lcom_twilio_ipmessaging_Member_Lcom_twilio_ipmessaging_Channel_;
#pragma warning disable 0169
		/// <summary>
		/// Once-only creation of the member-join delegate.
		/// </summary>
		static Delegate GetOnMemberJoin_Lcom_twilio_ipmessaging_Member_Lcom_twilio_ipmessaging_Channel_Handler ()
		{
			if (cb_onMemberJoin_Lcom_twilio_ipmessaging_Member_Lcom_twilio_ipmessaging_Channel_ == null)
				cb_onMemberJoin_Lcom_twilio_ipmessaging_Member_Lcom_twilio_ipmessaging_Channel_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnMemberJoin_Lcom_twilio_ipmessaging_Member_Lcom_twilio_ipmessaging_Channel_);
			return cb_onMemberJoin_Lcom_twilio_ipmessaging_Member_Lcom_twilio_ipmessaging_Channel_;
		}

		/// <summary>
		/// Forwards onMemberJoin with member and channel wrapped through their interfaces.
		/// </summary>
		static void n_OnMemberJoin_Lcom_twilio_ipmessaging_Member_Lcom_twilio_ipmessaging_Channel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_member, IntPtr native_channel)
		{
			IPMessagingClientListenerInternal __this = global::Java.Lang.Object.GetObject<IPMessagingClientListenerInternal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Twilio.IPMessaging.IMember member = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.IMember> (native_member, JniHandleOwnership.DoNotTransfer);
			global::Twilio.IPMessaging.IChannel channel = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.IChannel> (native_channel, JniHandleOwnership.DoNotTransfer);
			__this.OnMemberJoin (member, channel);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate for onMessageAdd(Message); the message arrives alone, with no channel argument.
		/// </summary>
		static Delegate cb_onMessageAdd_Lcom_twilio_ipmessaging_Message_;
		static IntPtr id_onMessageAdd_Lcom_twilio_ipmessaging_Message_;
#pragma warning disable 0169
		/// <summary>
		/// Once-only creation of the message-add delegate.
		/// </summary>
		static Delegate GetOnMessageAdd_Lcom_twilio_ipmessaging_Message_Handler ()
		{
			if (cb_onMessageAdd_Lcom_twilio_ipmessaging_Message_ == null)
				cb_onMessageAdd_Lcom_twilio_ipmessaging_Message_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnMessageAdd_Lcom_twilio_ipmessaging_Message_);
			return cb_onMessageAdd_Lcom_twilio_ipmessaging_Message_;
		}

		/// <summary>
		/// Wraps the Java message through IMessage and calls OnMessageAdd.
		/// </summary>
		static void n_OnMessageAdd_Lcom_twilio_ipmessaging_Message_ (IntPtr jnienv, IntPtr native__this, IntPtr native_message)
		{
			IPMessagingClientListenerInternal __this = global::Java.Lang.Object.GetObject<IPMessagingClientListenerInternal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Twilio.IPMessaging.IMessage message = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.IMessage> (native_message, JniHandleOwnership.DoNotTransfer);
			__this.OnMessageAdd (message);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate for onMessageChange(Message).
		/// </summary>
		static Delegate cb_onMessageChange_Lcom_twilio_ipmessaging_Message_;
		static IntPtr id_onMessageChange_Lcom_twilio_ipmessaging_Message_;
#pragma warning disable 0169
		/// <summary>
		/// Lazily creates and caches the message-change delegate.
		/// </summary>
		static Delegate GetOnMessageChange_Lcom_twilio_ipmessaging_Message_Handler ()
		{
			if (cb_onMessageChange_Lcom_twilio_ipmessaging_Message_ == null)
				cb_onMessageChange_Lcom_twilio_ipmessaging_Message_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnMessageChange_Lcom_twilio_ipmessaging_Message_);
			return cb_onMessageChange_Lcom_twilio_ipmessaging_Message_;
		}

		/// <summary>
		/// Forwards onMessageChange with an IMessage wrapper that shares the caller's Java object.
		/// </summary>
		static void n_OnMessageChange_Lcom_twilio_ipmessaging_Message_ (IntPtr jnienv, IntPtr native__this, IntPtr native_message)
		{
			IPMessagingClientListenerInternal __this = global::Java.Lang.Object.GetObject<IPMessagingClientListenerInternal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Twilio.IPMessaging.IMessage message = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.IMessage> (native_message, JniHandleOwnership.DoNotTransfer);
			__this.OnMessageChange (message);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate for onMessageDelete(Message).
		/// </summary>
		static Delegate cb_onMessageDelete_Lcom_twilio_ipmessaging_Message_;
		static IntPtr id_onMessageDelete_Lcom_twilio_ipmessaging_Message_;
#pragma warning disable 0169
		/// <summary>
		/// Once-only creation of the message-delete delegate.
		/// </summary>
		static Delegate GetOnMessageDelete_Lcom_twilio_ipmessaging_Message_Handler ()
		{
			if (cb_onMessageDelete_Lcom_twilio_ipmessaging_Message_ == null)
				cb_onMessageDelete_Lcom_twilio_ipmessaging_Message_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnMessageDelete_Lcom_twilio_ipmessaging_Message_);
			return cb_onMessageDelete_Lcom_twilio_ipmessaging_Message_;
		}

		/// <summary>
		/// Forwards onMessageDelete; like the other message callbacks it carries only the message.
		/// </summary>
		static void n_OnMessageDelete_Lcom_twilio_ipmessaging_Message_ (IntPtr jnienv, IntPtr native__this, IntPtr native_message)
		{
			IPMessagingClientListenerInternal __this = global::Java.Lang.Object.GetObject<IPMessagingClientListenerInternal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Twilio.IPMessaging.IMessage message = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.IMessage> (native_message, JniHandleOwnership.DoNotTransfer);
			__this.OnMessageDelete (message);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate for onTypingEnded(Channel, Member): channel first, per the descriptor.
		/// </summary>
		static Delegate cb_onTypingEnded_Lcom_twilio_ipmessaging_Channel_Lcom_twilio_ipmessaging_Member_;
		static IntPtr id_onTypingEnded_Lcom_twilio_ipmessaging_Channel_Lcom_twilio_ipmessaging_Member_;
#pragma warning disable 0169
		/// <summary>
		/// Once-only creation of the typing-ended delegate with the four-handle shape.
		/// </summary>
		static Delegate GetOnTypingEnded_Lcom_twilio_ipmessaging_Channel_Lcom_twilio_ipmessaging_Member_Handler ()
		{
			if (cb_onTypingEnded_Lcom_twilio_ipmessaging_Channel_Lcom_twilio_ipmessaging_Member_ == null)
				cb_onTypingEnded_Lcom_twilio_ipmessaging_Channel_Lcom_twilio_ipmessaging_Member_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnTypingEnded_Lcom_twilio_ipmessaging_Channel_Lcom_twilio_ipmessaging_Member_);
			return cb_onTypingEnded_Lcom_twilio_ipmessaging_Channel_Lcom_twilio_ipmessaging_Member_;
		}

		/// <summary>
		/// Here native_channel is the first argument and native_member the second, the reverse of
		/// the member callbacks.
		/// </summary>
		static void n_OnTypingEnded_Lcom_twilio_ipmessaging_Channel_Lcom_twilio_ipmessaging_Member_ (IntPtr jnienv, IntPtr native__this, IntPtr native_channel, IntPtr native_member)
		{
			IPMessagingClientListenerInternal __this = global::Java.Lang.Object.GetObject<IPMessagingClientListenerInternal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Twilio.IPMessaging.IChannel channel = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.IChannel> (native_channel, JniHandleOwnership.DoNotTransfer);
			global::Twilio.IPMessaging.IMember member = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.IMember> (native_member, JniHandleOwnership.DoNotTransfer);
			// Passes channel then member, keeping the Java argument order.
			__this.OnTypingEnded (channel, member);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate for onTypingStarted(Channel, Member), the same order as typing ended.
		/// </summary>
		static Delegate cb_onTypingStarted_Lcom_twilio_ipmessaging_Channel_Lcom_twilio_ipmessaging_Member_;
		static IntPtr id_onTypingStarted_Lcom_twilio_ipmessaging_Channel_Lcom_twilio_ipmessaging_Member_;
#pragma warning disable 0169
		/// <summary>
		/// Lazily creates and caches the typing-started delegate.
		/// </summary>
		static Delegate GetOnTypingStarted_Lcom_twilio_ipmessaging_Channel_Lcom_twilio_ipmessaging_Member_Handler ()
		{
			if (cb_onTypingStarted_Lcom_twilio_ipmessaging_Channel_Lcom_twilio_ipmessaging_Member_ == null)
				cb_onTypingStarted_Lcom_twilio_ipmessaging_Channel_Lcom_twilio_ipmessaging_Member_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnTypingStarted_Lcom_twilio_ipmessaging_Channel_Lcom_twilio_ipmessaging_Member_);
			return cb_onTypingStarted_Lcom_twilio_ipmessaging_Channel_Lcom_twilio_ipmessaging_Member_;
		}

		/// <summary>
		/// Converts channel and member handles and calls OnTypingStarted with them in Java order.
		/// </summary>
		static void n_OnTypingStarted_Lcom_twilio_ipmessaging_Channel_Lcom_twilio_ipmessaging_Member_ (IntPtr jnienv, IntPtr native__this, IntPtr native_channel, IntPtr native_member)
		{
			IPMessagingClientListenerInternal __this = global::Java.Lang.Object.GetObject<IPMessagingClientListenerInternal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Twilio.IPMessaging.IChannel channel = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.IChannel> (native_channel, JniHandleOwnership.DoNotTransfer);
			global::Twilio.IPMessaging.IMember member = global::Java.Lang.Object.GetObject<global::Twilio.IPMessaging.IMember> (native_member, JniHandleOwnership.DoNotTransfer);
			__this.OnTypingStarted (channel, member);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate for onUserInfoChange(long); J is the JNI descriptor for a Java long.
		/// </summary>
		static Delegate cb_onUserInfoChange_J;
		static IntPtr id_onUserInfoChange_J;
#pragma warning disable 0169
		/// <summary>
		/// Once-only creation of the user-info delegate; its Action ends in long rather than IntPtr
		/// because the argument is a primitive.
		/// </summary>
		static Delegate GetOnUserInfoChange_JHandler ()
		{
			if (cb_onUserInfoChange_J == null)
				cb_onUserInfoChange_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_OnUserInfoChange_J);
			return cb_onUserInfoChange_J;
		}

		/// <summary>
		/// userInfoNativeContext arrives as a plain 64-bit value, not an object reference, so
		/// nothing here wraps or owns it.
		/// </summary>
		static void n_OnUserInfoChange_J (IntPtr jnienv, IntPtr native__this, long userInfoNativeContext)
		{
			IPMessagingClientListenerInternal __this = global::Java.Lang.Object.GetObject<IPMessagingClientListenerInternal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The value is forwarded unchanged; any meaning it has is up to OnUserInfoChange.
			__this.OnUserInfoChange (userInfoNativeContext);
		}
#pragma warning restore 0169
	}
}
