// Com.Twilio.Chat binding fragment missing from the shipped 003 files: written for this build from
// its callers, in the style of the generated Channel.cs / ChatClient.cs. Binds the Java interface
// com/twilio/chat/ChatClientListener (the ChatClient.SetListener parameter): IChatClientListener
// with one method per event of ChatClient.cs, the 17 EventArgs those events carry
// (NotificationSubscribed, TokenAboutToExpire and TokenExpired are plain EventHandler events) and
// the IChatClientListenerImplementor that the event region uses (On<Event>Handler fields,
// __IsEmpty, ctor(object sender)). The IChatClientListenerInvoker named in the Register attributes
// is not part of this fragment: nothing here receives a Java-implemented listener.
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Twilio.Chat {

	/// <summary>
	/// Receives the client's channel, connection, notification, token and user changes. An
	/// implementation must also derive from Java.Lang.Object: ChatClient.SetListener passes its
	/// Handle to Java.
	/// </summary>
	[global::Android.Runtime.Register ("com/twilio/chat/ChatClientListener", "", "Com.Twilio.Chat.IChatClientListenerInvoker")]
	public partial interface IChatClientListener : IJavaObject, IJavaPeerable {

		/// <summary>
		/// The Register attribute ties this member to the Java method onAddedToChannelNotification
		/// with JNI signature (Ljava/lang/String;)V, meaning one java.lang.String argument and a
		/// void return. The third string names the connector method used when Java calls in; the
		/// Java name and signature must match the Java interface exactly or the callback cannot be
		/// bound.
		/// </summary>
		[global::Android.Runtime.Register ("onAddedToChannelNotification", "(Ljava/lang/String;)V", "GetOnAddedToChannelNotification_Ljava_lang_String_Handler:Com.Twilio.Chat.IChatClientListenerInvoker")]
		void OnAddedToChannelNotification (string channelSid);

		/// <summary>
		/// In the signature, (Lcom/twilio/chat/Channel;)V names the Java Channel class by its full
		/// slash-separated path, and the managed Channel peer stands for it on this side.
		/// </summary>
		[global::Android.Runtime.Register ("onChannelAdded", "(Lcom/twilio/chat/Channel;)V", "GetOnChannelAdded_Lcom_twilio_chat_Channel_Handler:Com.Twilio.Chat.IChatClientListenerInvoker")]
		void OnChannelAdded (global::Com.Twilio.Chat.Channel channel);

		[global::Android.Runtime.Register ("onChannelDeleted", "(Lcom/twilio/chat/Channel;)V", "GetOnChannelDeleted_Lcom_twilio_chat_Channel_Handler:Com.Twilio.Chat.IChatClientListenerInvoker")]
		void OnChannelDeleted (global::Com.Twilio.Chat.Channel channel);

		/// <summary>
		/// This one and onChannelDeleted, onChannelJoined and onChannelSynchronizationChange carry
		/// the same one-Channel signature as onChannelAdded. Only the Java method name tells them
		/// apart, so each Register string must keep its own name.
		/// </summary>
		[global::Android.Runtime.Register ("onChannelInvited", "(Lcom/twilio/chat/Channel;)V", "GetOnChannelInvited_Lcom_twilio_chat_Channel_Handler:Com.Twilio.Chat.IChatClientListenerInvoker")]
		void OnChannelInvited (global::Com.Twilio.Chat.Channel channel);

		[global::Android.Runtime.Register ("onChannelJoined", "(Lcom/twilio/chat/Channel;)V", "GetOnChannelJoined_Lcom_twilio_chat_Channel_Handler:Com.Twilio.Chat.IChatClientListenerInvoker")]
		void OnChannelJoined (global::Com.Twilio.Chat.Channel channel);

		[global::Android.Runtime.Register ("onChannelSynchronizationChange", "(Lcom/twilio/chat/Channel;)V", "GetOnChannelSynchronizationChange_Lcom_twilio_chat_Channel_Handler:Com.Twilio.Chat.IChatClientListenerInvoker")]
		void OnChannelSynchronizationChange (global::Com.Twilio.Chat.Channel channel);

		/// <summary>
		/// Two arguments in order: a Channel, then the nested Java type Channel$UpdateReason. A `$`
		/// in a JNI name marks a nested class, and it appears here as the C# nested type
		/// Channel.UpdateReason.
		/// </summary>
		[global::Android.Runtime.Register ("onChannelUpdated", "(Lcom/twilio/chat/Channel;Lcom/twilio/chat/Channel$UpdateReason;)V", "GetOnChannelUpdated_Lcom_twilio_chat_Channel_Lcom_twilio_chat_Channel_UpdateReason_Handler:Com.Twilio.Chat.IChatClientListenerInvoker")]
		void OnChannelUpdated (global::Com.Twilio.Chat.Channel channel, global::Com.Twilio.Chat.Channel.UpdateReason reason);

		/// <summary>
		/// SynchronizationStatus is nested inside ChatClient, so the Java descriptor is
		/// ChatClient$SynchronizationStatus.
		/// </summary>
		[global::Android.Runtime.Register ("onClientSynchronization", "(Lcom/twilio/chat/ChatClient$SynchronizationStatus;)V", "GetOnClientSynchronization_Lcom_twilio_chat_ChatClient_SynchronizationStatus_Handler:Com.Twilio.Chat.IChatClientListenerInvoker")]
		void OnClientSynchronization (global::Com.Twilio.Chat.ChatClient.SynchronizationStatus status);

		/// <summary>
		/// The Java nested type is ChatClient$ConnectionState while the managed parameter type is
		/// ChatClient.ClientConnectionState. The JNI signature must keep the Java name even though
		/// the C# name differs.
		/// </summary>
		[global::Android.Runtime.Register ("onConnectionStateChange", "(Lcom/twilio/chat/ChatClient$ConnectionState;)V", "GetOnConnectionStateChange_Lcom_twilio_chat_ChatClient_ConnectionState_Handler:Com.Twilio.Chat.IChatClientListenerInvoker")]
		void OnConnectionStateChange (global::Com.Twilio.Chat.ChatClient.ClientConnectionState state);

		[global::Android.Runtime.Register ("onError", "(Lcom/twilio/chat/ErrorInfo;)V", "GetOnError_Lcom_twilio_chat_ErrorInfo_Handler:Com.Twilio.Chat.IChatClientListenerInvoker")]
		void OnError (global::Com.Twilio.Chat.ErrorInfo errorInfo);

		[global::Android.Runtime.Register ("onInvitedToChannelNotification", "(Ljava/lang/String;)V", "GetOnInvitedToChannelNotification_Ljava_lang_String_Handler:Com.Twilio.Chat.IChatClientListenerInvoker")]
		void OnInvitedToChannelNotification (string channelSid);

		/// <summary>
		/// The descriptor (Ljava/lang/String;Ljava/lang/String;J)V lists two Strings and then J,
		/// the JNI code for a Java long. That J matches the C# long messageIndex, so the three
		/// parameters must stay in this order.
		/// </summary>
		[global::Android.Runtime.Register ("onNewMessageNotification", "(Ljava/lang/String;Ljava/lang/String;J)V", "GetOnNewMessageNotification_Ljava_lang_String_Ljava_lang_String_JHandler:Com.Twilio.Chat.IChatClientListenerInvoker")]
		void OnNewMessageNotification (string channelSid, string messageSid, long messageIndex);

		[global::Android.Runtime.Register ("onNotificationFailed", "(Lcom/twilio/chat/ErrorInfo;)V", "GetOnNotificationFailed_Lcom_twilio_chat_ErrorInfo_Handler:Com.Twilio.Chat.IChatClientListenerInvoker")]
		void OnNotificationFailed (global::Com.Twilio.Chat.ErrorInfo errorInfo);

		/// <summary>
		/// ()V means no arguments, which is why the implementor raises a plain EventHandler for
		/// this callback rather than a typed EventArgs.
		/// </summary>
		[global::Android.Runtime.Register ("onNotificationSubscribed", "()V", "GetOnNotificationSubscribedHandler:Com.Twilio.Chat.IChatClientListenerInvoker")]
		void OnNotificationSubscribed ();

		[global::Android.Runtime.Register ("onRemovedFromChannelNotification", "(Ljava/lang/String;)V", "GetOnRemovedFromChannelNotification_Ljava_lang_String_Handler:Com.Twilio.Chat.IChatClientListenerInvoker")]
		void OnRemovedFromChannelNotification (string channelSid);

		[global::Android.Runtime.Register ("onTokenAboutToExpire", "()V", "GetOnTokenAboutToExpireHandler:Com.Twilio.Chat.IChatClientListenerInvoker")]
		void OnTokenAboutToExpire ();

		/// <summary>
		/// onTokenAboutToExpire and onTokenExpired are two distinct no-argument callbacks. A
		/// handler for one is never raised for the other.
		/// </summary>
		[global::Android.Runtime.Register ("onTokenExpired", "()V", "GetOnTokenExpiredHandler:Com.Twilio.Chat.IChatClientListenerInvoker")]
		void OnTokenExpired ();

		[global::Android.Runtime.Register ("onUserSubscribed", "(Lcom/twilio/chat/User;)V", "GetOnUserSubscribed_Lcom_twilio_chat_User_Handler:Com.Twilio.Chat.IChatClientListenerInvoker")]
		void OnUserSubscribed (global::Com.Twilio.Chat.User user);

		[global::Android.Runtime.Register ("onUserUnsubscribed", "(Lcom/twilio/chat/User;)V", "GetOnUserUnsubscribed_Lcom_twilio_chat_User_Handler:Com.Twilio.Chat.IChatClientListenerInvoker")]
		void OnUserUnsubscribed (global::Com.Twilio.Chat.User user);

		/// <summary>
		/// Mirrors onChannelUpdated for users. User$UpdateReason is the nested Java type bound as
		/// User.UpdateReason.
		/// </summary>
		[global::Android.Runtime.Register ("onUserUpdated", "(Lcom/twilio/chat/User;Lcom/twilio/chat/User$UpdateReason;)V", "GetOnUserUpdated_Lcom_twilio_chat_User_Lcom_twilio_chat_User_UpdateReason_Handler:Com.Twilio.Chat.IChatClientListenerInvoker")]
		void OnUserUpdated (global::Com.Twilio.Chat.User user, global::Com.Twilio.Chat.User.UpdateReason reason);
	}

	// event args for com.twilio.chat.ChatClientListener.onAddedToChannelNotification
	public partial class AddedToChannelNotificationEventArgs : global::System.EventArgs {

		/// <summary>
		/// Stores the channel SID exactly as received from the callback. No check is made, so a
		/// null string from Java arrives here as null.
		/// </summary>
		public AddedToChannelNotificationEventArgs (string channelSid)
		{
			this.channelSid = channelSid;
		}

		/// <summary>
		/// Set only in the constructor and exposed through a getter-only property, so the value is
		/// fixed once the event is raised.
		/// </summary>
		string channelSid;
		public string ChannelSid {
			get { return channelSid; }
		}
	}

	// event args for com.twilio.chat.ChatClientListener.onChannelAdded
	public partial class ChannelAddedEventArgs : global::System.EventArgs {

		/// <summary>
		/// Keeps the reference to the managed Channel peer that the callback received. The same
		/// object reaches every subscriber of one raised event.
		/// </summary>
		public ChannelAddedEventArgs (global::Com.Twilio.Chat.Channel channel)
		{
			this.channel = channel;
		}

		global::Com.Twilio.Chat.Channel channel;
		public global::Com.Twilio.Chat.Channel Channel {
			get { return channel; }
		}
	}

	// event args for com.twilio.chat.ChatClientListener.onChannelDeleted
	public partial class ChannelDeletedEventArgs : global::System.EventArgs {

		/// <summary>
		/// Same shape as ChannelAddedEventArgs, kept as a separate type so subscribers to a
		/// deletion and to an addition get distinct argument types.
		/// </summary>
		public ChannelDeletedEventArgs (global::Com.Twilio.Chat.Channel channel)
		{
			this.channel = channel;
		}

		global::Com.Twilio.Chat.Channel channel;
		public global::Com.Twilio.Chat.Channel Channel {
			get { return channel; }
		}
	}

	// event args for com.twilio.chat.ChatClientListener.onChannelInvited
	public partial class ChannelInvitedEventArgs : global::System.EventArgs {

		/// <summary>
		/// Holds the Channel passed by onChannelInvited, unchanged.
		/// </summary>
		public ChannelInvitedEventArgs (global::Com.Twilio.Chat.Channel channel)
		{
			this.channel = channel;
		}

		global::Com.Twilio.Chat.Channel channel;
		public global::Com.Twilio.Chat.Channel Channel {
			get { return channel; }
		}
	}

	// event args for com.twilio.chat.ChatClientListener.onChannelJoined
	public partial class ChannelJoinedEventArgs : global::System.EventArgs {

		/// <summary>
		/// Holds the Channel passed by onChannelJoined, unchanged.
		/// </summary>
		public ChannelJoinedEventArgs (global::Com.Twilio.Chat.Channel channel)
		{
			this.channel = channel;
		}

		global::Com.Twilio.Chat.Channel channel;
		public global::Com.Twilio.Chat.Channel Channel {
			get { return channel; }
		}
	}

	// event args for com.twilio.chat.ChatClientListener.onChannelSynchronizationChange
	public partial class ChannelSynchronizationChangeEventArgs : global::System.EventArgs {

		/// <summary>
		/// Holds the Channel passed by onChannelSynchronizationChange, unchanged.
		/// </summary>
		public ChannelSynchronizationChangeEventArgs (global::Com.Twilio.Chat.Channel channel)
		{
			this.channel = channel;
		}

		global::Com.Twilio.Chat.Channel channel;
		public global::Com.Twilio.Chat.Channel Channel {
			get { return channel; }
		}
	}

	// event args for com.twilio.chat.ChatClientListener.onChannelUpdated
	public partial class ChannelUpdatedEventArgs : global::System.EventArgs {

		/// <summary>
		/// Both constructor arguments are kept as they arrive, so Channel and Reason always
		/// describe the same callback.
		/// </summary>
		public ChannelUpdatedEventArgs (global::Com.Twilio.Chat.Channel channel, global::Com.Twilio.Chat.Channel.UpdateReason reason)
		{
			this.channel = channel;
			this.reason = reason;
		}

		global::Com.Twilio.Chat.Channel channel;
		public global::Com.Twilio.Chat.Channel Channel {
			get { return channel; }
		}

		/// <summary>
		/// The reason is the managed peer of the Java enum constant, read through the getter-only
		/// Reason property.
		/// </summary>
		global::Com.Twilio.Chat.Channel.UpdateReason reason;
		public global::Com.Twilio.Chat.Channel.UpdateReason Reason {
			get { return reason; }
		}
	}

	// event args for com.twilio.chat.ChatClientListener.onClientSynchronization
	public partial class ClientSynchronizationEventArgs : global::System.EventArgs {

		/// <summary>
		/// Wraps the client-level synchronization status value from onClientSynchronization.
		/// </summary>
		public ClientSynchronizationEventArgs (global::Com.Twilio.Chat.ChatClient.SynchronizationStatus status)
		{
			this.status = status;
		}

		global::Com.Twilio.Chat.ChatClient.SynchronizationStatus status;
		public global::Com.Twilio.Chat.ChatClient.SynchronizationStatus Status {
			get { return status; }
		}
	}

	// event args for com.twilio.chat.ChatClientListener.onConnectionStateChange
	public partial class ConnectionStateChangeEventArgs : global::System.EventArgs {

		/// <summary>
		/// Wraps the connection state, typed as ChatClient.ClientConnectionState to match the
		/// interface method.
		/// </summary>
		public ConnectionStateChangeEventArgs (global::Com.Twilio.Chat.ChatClient.ClientConnectionState state)
		{
			this.state = state;
		}

		global::Com.Twilio.Chat.ChatClient.ClientConnectionState state;
		public global::Com.Twilio.Chat.ChatClient.ClientConnectionState State {
			get { return state; }
		}
	}

	// event args for com.twilio.chat.ChatClientListener.onError
	public partial class ErrorEventArgs : global::System.EventArgs {

		/// <summary>
		/// Holds the ErrorInfo from onError without inspecting it.
		/// </summary>
		public ErrorEventArgs (global::Com.Twilio.Chat.ErrorInfo errorInfo)
		{
			this.errorInfo = errorInfo;
		}

		global::Com.Twilio.Chat.ErrorInfo errorInfo;
		public global::Com.Twilio.Chat.ErrorInfo ErrorInfo {
			get { return errorInfo; }
		}
	}

	// event args for com.twilio.chat.ChatClientListener.onInvitedToChannelNotification
	public partial class InvitedToChannelNotificationEventArgs : global::System.EventArgs {

		/// <summary>
		/// Same layout as AddedToChannelNotificationEventArgs but a separate type, so the invited
		/// and added events cannot be confused by argument type.
		/// </summary>
		public InvitedToChannelNotificationEventArgs (string channelSid)
		{
			this.channelSid = channelSid;
		}

		string channelSid;
		public string ChannelSid {
			get { return channelSid; }
		}
	}

	// event args for com.twilio.chat.ChatClientListener.onNewMessageNotification
	public partial class NewMessageNotificationEventArgs : global::System.EventArgs {

		/// <summary>
		/// Keeps all three callback values together. For example, a call with ("CH1", "IM1", 5)
		/// yields ChannelSid "CH1", MessageSid "IM1" and MessageIndex 5.
		/// </summary>
		public NewMessageNotificationEventArgs (string channelSid, string messageSid, long messageIndex)
		{
			this.channelSid = channelSid;
			this.messageSid = messageSid;
			this.messageIndex = messageIndex;
		}

		string channelSid;
		public string ChannelSid {
			get { return channelSid; }
		}

		string messageSid;
		public string MessageSid {
			get { return messageSid; }
		}

		/// <summary>
		/// A 64-bit long, matching the J in the Java signature, so any index Java passes fits
		/// without narrowing.
		/// </summary>
		long messageIndex;
		public long MessageIndex {
			get { return messageIndex; }
		}
	}

	// event args for com.twilio.chat.ChatClientListener.onNotificationFailed
	public partial class NotificationFailedEventArgs : global::System.EventArgs {

		/// <summary>
		/// Holds the ErrorInfo from onNotificationFailed. It is a distinct type from ErrorEventArgs
		/// even though the payload type is the same.
		/// </summary>
		public NotificationFailedEventArgs (global::Com.Twilio.Chat.ErrorInfo errorInfo)
		{
			this.errorInfo = errorInfo;
		}

		global::Com.Twilio.Chat.ErrorInfo errorInfo;
		public global::Com.Twilio.Chat.ErrorInfo ErrorInfo {
			get { return errorInfo; }
		}
	}

	// event args for com.twilio.chat.ChatClientListener.onRemovedFromChannelNotification
	public partial class RemovedFromChannelNotificationEventArgs : global::System.EventArgs {

		/// <summary>
		/// Holds the channel SID from onRemovedFromChannelNotification.
		/// </summary>
		public RemovedFromChannelNotificationEventArgs (string channelSid)
		{
			this.channelSid = channelSid;
		}

		string channelSid;
		public string ChannelSid {
			get { return channelSid; }
		}
	}

	// event args for com.twilio.chat.ChatClientListener.onUserSubscribed
	public partial class UserSubscribedEventArgs : global::System.EventArgs {

		/// <summary>
		/// Holds the User peer from onUserSubscribed.
		/// </summary>
		public UserSubscribedEventArgs (global::Com.Twilio.Chat.User user)
		{
			this.user = user;
		}

		global::Com.Twilio.Chat.User user;
		public global::Com.Twilio.Chat.User User {
			get { return user; }
		}
	}

	// event args for com.twilio.chat.ChatClientListener.onUserUnsubscribed
	public partial class UserUnsubscribedEventArgs : global::System.EventArgs {

		/// <summary>
		/// Holds the User peer from onUserUnsubscribed.
		/// </summary>
		public UserUnsubscribedEventArgs (global::Com.Twilio.Chat.User user)
		{
			this.user = user;
		}

		global::Com.Twilio.Chat.User user;
		public global::Com.Twilio.Chat.User User {
			get { return user; }
		}
	}

	// event args for com.twilio.chat.ChatClientListener.onUserUpdated
	public partial class UserUpdatedEventArgs : global::System.EventArgs {

		/// <summary>
		/// User and its update reason are captured together, as in ChannelUpdatedEventArgs.
		/// </summary>
		public UserUpdatedEventArgs (global::Com.Twilio.Chat.User user, global::Com.Twilio.Chat.User.UpdateReason reason)
		{
			this.user = user;
			this.reason = reason;
		}

		global::Com.Twilio.Chat.User user;
		public global::Com.Twilio.Chat.User User {
			get { return user; }
		}

		global::Com.Twilio.Chat.User.UpdateReason reason;
		public global::Com.Twilio.Chat.User.UpdateReason Reason {
			get { return reason; }
		}
	}

	/// <summary>
	/// The one listener that ChatClient's events share: each callback raises the matching handler
	/// with the ChatClient as sender.
	/// </summary>
	[global::Android.Runtime.Register ("mono/com/twilio/chat/ChatClientListenerImplementor")]
	internal sealed partial class IChatClientListenerImplementor : global::Java.Lang.Object, IChatClientListener {

		/// <summary>
		/// Passed as the sender of every raised handler. It is written once in the constructor and
		/// never changed afterward.
		/// </summary>
		object sender;

		/// <summary>
		/// Creates the Java object of the registered implementor class through its no-argument
		/// constructor "()V". The starting handle is given to the base with TransferLocalRef, so
		/// the base takes over that local reference and no separate release is needed here.
		/// </summary>
		public IChatClientListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/twilio/chat/ChatClientListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			// Creation is split into two steps. The base constructor has already bound this
			// managed object to the handle, and FinishCreateInstance then runs the Java
			// constructor on that handle.
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			// Assigned only after the Java object is finished. A callback raised before this point
			// would pass a null sender.
			this.sender = sender;
		}

#pragma warning disable 0649
		/// <summary>
		/// A public delegate field rather than an event, so its owner can combine and remove
		/// handlers on it directly. Warning 0649 is silenced because nothing inside this class
		/// assigns the field.
		/// </summary>
		public EventHandler<global::Com.Twilio.Chat.AddedToChannelNotificationEventArgs> OnAddedToChannelNotificationHandler;
#pragma warning restore 0649

		/// <summary>
		/// Called when Java invokes onAddedToChannelNotification on this object. It turns the
		/// single string into a typed EventArgs for the handler.
		/// </summary>
		public void OnAddedToChannelNotification (string channelSid)
		{
			// Reading the field once into a local means a handler removed on another thread
			// between the check and the call cannot cause a null invocation.
			var __h = OnAddedToChannelNotificationHandler;
			// With no handler attached, the callback is dropped and no EventArgs is allocated.
			if (__h != null)
				__h (sender, new global::Com.Twilio.Chat.AddedToChannelNotificationEventArgs (channelSid));
		}

#pragma warning disable 0649
		public EventHandler<global::Com.Twilio.Chat.ChannelAddedEventArgs> OnChannelAddedHandler;
#pragma warning restore 0649

		/// <summary>
		/// Same pattern: one ChannelAddedEventArgs is made per call and shared by every delegate in
		/// the combined handler.
		/// </summary>
		public void OnChannelAdded (global::Com.Twilio.Chat.Channel channel)
		{
			var __h = OnChannelAddedHandler;
			if (__h != null)
				__h (sender, new global::Com.Twilio.Chat.ChannelAddedEventArgs (channel));
		}

#pragma warning disable 0649
		public EventHandler<global::Com.Twilio.Chat.ChannelDeletedEventArgs> OnChannelDeletedHandler;
#pragma warning restore 0649

		/// <summary>
		/// Raises OnChannelDeletedHandler with the Channel that Java passed.
		/// </summary>
		public void OnChannelDeleted (global::Com.Twilio.Chat.Channel channel)
		{
			var __h = OnChannelDeletedHandler;
			if (__h != null)
				__h (sender, new global::Com.Twilio.Chat.ChannelDeletedEventArgs (channel));
		}

#pragma warning disable 0649
		public EventHandler<global::Com.Twilio.Chat.ChannelInvitedEventArgs> OnChannelInvitedHandler;
#pragma warning restore 0649

		/// <summary>
		/// Raises OnChannelInvitedHandler with the Channel that Java passed.
		/// </summary>
		public void OnChannelInvited (global::Com.Twilio.Chat.Channel channel)
		{
			var __h = OnChannelInvitedHandler;
			if (__h != null)
				__h (sender, new global::Com.Twilio.Chat.ChannelInvitedEventArgs (channel));
		}

#pragma warning disable 0649
		public EventHandler<global::Com.Twilio.Chat.ChannelJoinedEventArgs> OnChannelJoinedHandler;
#pragma warning restore 0649

		/// <summary>
		/// Raises OnChannelJoinedHandler with the Channel that Java passed.
		/// </summary>
		public void OnChannelJoined (global::Com.Twilio.Chat.Channel channel)
		{
			var __h = OnChannelJoinedHandler;
			if (__h != null)
				__h (sender, new global::Com.Twilio.Chat.ChannelJoinedEventArgs (channel));
		}

#pragma warning disable 0649
		public EventHandler<global::Com.Twilio.Chat.ChannelSynchronizationChangeEventArgs> OnChannelSynchronizationChangeHandler;
#pragma warning restore 0649

		/// <summary>
		/// Raises OnChannelSynchronizationChangeHandler with the Channel that Java passed.
		/// </summary>
		public void OnChannelSynchronizationChange (global::Com.Twilio.Chat.Channel channel)
		{
			var __h = OnChannelSynchronizationChangeHandler;
			if (__h != null)
				__h (sender, new global::Com.Twilio.Chat.ChannelSynchronizationChangeEventArgs (channel));
		}

#pragma warning disable 0649
		public EventHandler<global::Com.Twilio.Chat.ChannelUpdatedEventArgs> OnChannelUpdatedHandler;
#pragma warning restore 0649

		/// <summary>
		/// Both the channel and the reason go into one ChannelUpdatedEventArgs, so a handler sees
		/// them as a pair.
		/// </summary>
		public void OnChannelUpdated (global::Com.Twilio.Chat.Channel channel, global::Com.Twilio.Chat.Channel.UpdateReason reason)
		{
			var __h = OnChannelUpdatedHandler;
			if (__h != null)
				__h (sender, new global::Com.Twilio.Chat.ChannelUpdatedEventArgs (channel, reason));
		}

#pragma warning disable 0649
		public EventHandler<global::Com.Twilio.Chat.ClientSynchronizationEventArgs> OnClientSynchronizationHandler;
#pragma warning restore 0649

		/// <summary>
		/// Forwards the status unchanged inside ClientSynchronizationEventArgs.
		/// </summary>
		public void OnClientSynchronization (global::Com.Twilio.Chat.ChatClient.SynchronizationStatus status)
		{
			var __h = OnClientSynchronizationHandler;
			if (__h != null)
				__h (sender, new global::Com.Twilio.Chat.ClientSynchronizationEventArgs (status));
		}

#pragma warning disable 0649
		public EventHandler<global::Com.Twilio.Chat.ConnectionStateChangeEventArgs> OnConnectionStateChangeHandler;
#pragma warning restore 0649

		/// <summary>
		/// Forwards the connection state unchanged inside ConnectionStateChangeEventArgs.
		/// </summary>
		public void OnConnectionStateChange (global::Com.Twilio.Chat.ChatClient.ClientConnectionState state)
		{
			var __h = OnConnectionStateChangeHandler;
			if (__h != null)
				__h (sender, new global::Com.Twilio.Chat.ConnectionStateChangeEventArgs (state));
		}

#pragma warning disable 0649
		/// <summary>
		/// Named by its full path, so no other ErrorEventArgs brought in by a using directive can
		/// change which type this field holds.
		/// </summary>
		public EventHandler<global::Com.Twilio.Chat.ErrorEventArgs> OnErrorHandler;
#pragma warning restore 0649

		/// <summary>
		/// Forwards the ErrorInfo to OnErrorHandler. Nothing here logs it or throws when no handler
		/// is attached.
		/// </summary>
		public void OnError (global::Com.Twilio.Chat.ErrorInfo errorInfo)
		{
			var __h = OnErrorHandler;
			if (__h != null)
				__h (sender, new global::Com.Twilio.Chat.ErrorEventArgs (errorInfo));
		}

#pragma warning disable 0649
		public EventHandler<global::Com.Twilio.Chat.InvitedToChannelNotificationEventArgs> OnInvitedToChannelNotificationHandler;
#pragma warning restore 0649

		/// <summary>
		/// Raises OnInvitedToChannelNotificationHandler with the channel SID.
		/// </summary>
		public void OnInvitedToChannelNotification (string channelSid)
		{
			var __h = OnInvitedToChannelNotificationHandler;
			if (__h != null)
				__h (sender, new global::Com.Twilio.Chat.InvitedToChannelNotificationEventArgs (channelSid));
		}

#pragma warning disable 0649
		public EventHandler<global::Com.Twilio.Chat.NewMessageNotificationEventArgs> OnNewMessageNotificationHandler;
#pragma warning restore 0649

		/// <summary>
		/// All three values pass straight through, with the long index unchanged.
		/// </summary>
		public void OnNewMessageNotification (string channelSid, string messageSid, long messageIndex)
		{
			var __h = OnNewMessageNotificationHandler;
			if (__h != null)
				__h (sender, new global::Com.Twilio.Chat.NewMessageNotificationEventArgs (channelSid, messageSid, messageIndex));
		}

#pragma warning disable 0649
		public EventHandler<global::Com.Twilio.Chat.NotificationFailedEventArgs> OnNotificationFailedHandler;
#pragma warning restore 0649

		/// <summary>
		/// Forwards the notification failure's ErrorInfo to OnNotificationFailedHandler.
		/// </summary>
		public void OnNotificationFailed (global::Com.Twilio.Chat.ErrorInfo errorInfo)
		{
			var __h = OnNotificationFailedHandler;
			if (__h != null)
				__h (sender, new global::Com.Twilio.Chat.NotificationFailedEventArgs (errorInfo));
		}

#pragma warning disable 0649
		/// <summary>
		/// A non-generic EventHandler, because onNotificationSubscribed carries no data.
		/// </summary>
		public EventHandler OnNotificationSubscribedHandler;
#pragma warning restore 0649

		/// <summary>
		/// No payload is available, so a fresh empty EventArgs is built on each call instead of a
		/// typed one.
		/// </summary>
		public void OnNotificationSubscribed ()
		{
			var __h = OnNotificationSubscribedHandler;
			if (__h != null)
				__h (sender, new EventArgs ());
		}

#pragma warning disable 0649
		public EventHandler<global::Com.Twilio.Chat.RemovedFromChannelNotificationEventArgs> OnRemovedFromChannelNotificationHandler;
#pragma warning restore 0649

		/// <summary>
		/// Raises OnRemovedFromChannelNotificationHandler with the channel SID.
		/// </summary>
		public void OnRemovedFromChannelNotification (string channelSid)
		{
			var __h = OnRemovedFromChannelNotificationHandler;
			if (__h != null)
				__h (sender, new global::Com.Twilio.Chat.RemovedFromChannelNotificationEventArgs (channelSid));
		}

#pragma warning disable 0649
		public EventHandler OnTokenAboutToExpireHandler;
#pragma warning restore 0649

		/// <summary>
		/// Same empty-payload pattern as OnNotificationSubscribed.
		/// </summary>
		public void OnTokenAboutToExpire ()
		{
			var __h = OnTokenAboutToExpireHandler;
			if (__h != null)
				__h (sender, new EventArgs ());
		}

#pragma warning disable 0649
		public EventHandler OnTokenExpiredHandler;
#pragma warning restore 0649

		/// <summary>
		/// Raised separately from OnTokenAboutToExpire. A subscriber to one receives nothing from
		/// the other.
		/// </summary>
		public void OnTokenExpired ()
		{
			var __h = OnTokenExpiredHandler;
			if (__h != null)
				__h (sender, new EventArgs ());
		}

#pragma warning disable 0649
		public EventHandler<global::Com.Twilio.Chat.UserSubscribedEventArgs> OnUserSubscribedHandler;
#pragma warning restore 0649

		/// <summary>
		/// Raises OnUserSubscribedHandler with the User peer.
		/// </summary>
		public void OnUserSubscribed (global::Com.Twilio.Chat.User user)
		{
			var __h = OnUserSubscribedHandler;
			if (__h != null)
				__h (sender, new global::Com.Twilio.Chat.UserSubscribedEventArgs (user));
		}

#pragma warning disable 0649
		public EventHandler<global::Com.Twilio.Chat.UserUnsubscribedEventArgs> OnUserUnsubscribedHandler;
#pragma warning restore 0649

		/// <summary>
		/// Raises OnUserUnsubscribedHandler with the User peer.
		/// </summary>
		public void OnUserUnsubscribed (global::Com.Twilio.Chat.User user)
		{
			var __h = OnUserUnsubscribedHandler;
			if (__h != null)
				__h (sender, new global::Com.Twilio.Chat.UserUnsubscribedEventArgs (user));
		}

#pragma warning disable 0649
		public EventHandler<global::Com.Twilio.Chat.UserUpdatedEventArgs> OnUserUpdatedHandler;
#pragma warning restore 0649

		/// <summary>
		/// Packs the user and reason into UserUpdatedEventArgs before raising OnUserUpdatedHandler.
		/// </summary>
		public void OnUserUpdated (global::Com.Twilio.Chat.User user, global::Com.Twilio.Chat.User.UpdateReason reason)
		{
			var __h = OnUserUpdatedHandler;
			if (__h != null)
				__h (sender, new global::Com.Twilio.Chat.UserUpdatedEventArgs (user, reason));
		}

		/// <summary>
		/// Returns true only when every one of the twenty handler fields is null, which tells the
		/// owner that no subscriber remains on this listener. The argument must not be null, since
		/// its fields are read without a check.
		/// </summary>
		internal static bool __IsEmpty (IChatClientListenerImplementor value)
		{
			// The chain stops at the first non-null field. For example, with only OnErrorHandler
			// set, the first nine terms are true and the tenth makes the result false. A new
			// callback field must also be added here, or the listener could be reported empty
			// while that handler is still attached.
			return value.OnAddedToChannelNotificationHandler == null
				&& value.OnChannelAddedHandler == null
				&& value.OnChannelDeletedHandler == null
				&& value.OnChannelInvitedHandler == null
				&& value.OnChannelJoinedHandler == null
				&& value.OnChannelSynchronizationChangeHandler == null
				&& value.OnChannelUpdatedHandler == null
				&& value.OnClientSynchronizationHandler == null
				&& value.OnConnectionStateChangeHandler == null
				&& value.OnErrorHandler == null
				&& value.OnInvitedToChannelNotificationHandler == null
				&& value.OnNewMessageNotificationHandler == null
				&& value.OnNotificationFailedHandler == null
				&& value.OnNotificationSubscribedHandler == null
				&& value.OnRemovedFromChannelNotificationHandler == null
				&& value.OnTokenAboutToExpireHandler == null
				&& value.OnTokenExpiredHandler == null
				&& value.OnUserSubscribedHandler == null
				&& value.OnUserUnsubscribedHandler == null
				&& value.OnUserUpdatedHandler == null;
		}
	}
}
