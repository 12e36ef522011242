// Com.Twilio.Chat binding fragment missing from the shipped 003 files: written for this build from
// its callers, in the style of the generated Channel.cs / ChatClient.cs. Binds the Java interface
// com/twilio/chat/ChannelListener: IChannelListener with the nine methods 002's TwilioMessenger
// implements (the Channel.AddListener/RemoveListener parameter), the nine EventArgs and the
// IChannelListenerImplementor that the event region of Channel.cs uses (On<Event>Handler fields,
// __IsEmpty, ctor(object sender)). The IChannelListenerInvoker named in the Register attributes
// (Java-implemented listeners seen from C#) is not part of this fragment: nothing here receives
// one.
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Twilio.Chat {

	/// <summary>
	/// Receives a channel's member, message, typing and synchronization changes. An implementation
	/// must also derive from Java.Lang.Object: Channel.AddListener passes its Handle to Java.
	/// </summary>
	[global::Android.Runtime.Register ("com/twilio/chat/ChannelListener", "", "Com.Twilio.Chat.IChannelListenerInvoker")]
	public partial interface IChannelListener : IJavaObject, IJavaPeerable {

		/// <summary>
		/// Each Register attribute links a method to its Java name and JNI signature. Here that is
		/// one com/twilio/chat/Member argument and a void return. The text after the colon names
		/// the invoker type that handles calls going from Java to managed code.
		/// </summary>
		[global::Android.Runtime.Register ("onMemberAdded", "(Lcom/twilio/chat/Member;)V", "GetOnMemberAdded_Lcom_twilio_chat_Member_Handler:Com.Twilio.Chat.IChannelListenerInvoker")]
		void OnMemberAdded (global::Com.Twilio.Chat.Member member);

		[global::Android.Runtime.Register ("onMemberDeleted", "(Lcom/twilio/chat/Member;)V", "GetOnMemberDeleted_Lcom_twilio_chat_Member_Handler:Com.Twilio.Chat.IChannelListenerInvoker")]
		void OnMemberDeleted (global::Com.Twilio.Chat.Member member);

		/// <summary>
		/// Nested Java types use $ in a signature (Member$UpdateReason), while the managed type
		/// uses a dot (Member.UpdateReason).
		/// </summary>
		[global::Android.Runtime.Register ("onMemberUpdated", "(Lcom/twilio/chat/Member;Lcom/twilio/chat/Member$UpdateReason;)V", "GetOnMemberUpdated_Lcom_twilio_chat_Member_Lcom_twilio_chat_Member_UpdateReason_Handler:Com.Twilio.Chat.IChannelListenerInvoker")]
		void OnMemberUpdated (global::Com.Twilio.Chat.Member member, global::Com.Twilio.Chat.Member.UpdateReason reason);

		[global::Android.Runtime.Register ("onMessageAdded", "(Lcom/twilio/chat/Message;)V", "GetOnMessageAdded_Lcom_twilio_chat_Message_Handler:Com.Twilio.Chat.IChannelListenerInvoker")]
		void OnMessageAdded (global::Com.Twilio.Chat.Message message);

		[global::Android.Runtime.Register ("onMessageDeleted", "(Lcom/twilio/chat/Message;)V", "GetOnMessageDeleted_Lcom_twilio_chat_Message_Handler:Com.Twilio.Chat.IChannelListenerInvoker")]
		void OnMessageDeleted (global::Com.Twilio.Chat.Message message);

		[global::Android.Runtime.Register ("onMessageUpdated", "(Lcom/twilio/chat/Message;Lcom/twilio/chat/Message$UpdateReason;)V", "GetOnMessageUpdated_Lcom_twilio_chat_Message_Lcom_twilio_chat_Message_UpdateReason_Handler:Com.Twilio.Chat.IChannelListenerInvoker")]
		void OnMessageUpdated (global::Com.Twilio.Chat.Message message, global::Com.Twilio.Chat.Message.UpdateReason reason);

		/// <summary>
		/// This callback carries the channel itself, not a member or a message.
		/// </summary>
		[global::Android.Runtime.Register ("onSynchronizationChanged", "(Lcom/twilio/chat/Channel;)V", "GetOnSynchronizationChanged_Lcom_twilio_chat_Channel_Handler:Com.Twilio.Chat.IChannelListenerInvoker")]
		void OnSynchronizationChanged (global::Com.Twilio.Chat.Channel channel);

		/// <summary>
		/// Typing callbacks carry both the channel and the member, so one handler can serve several
		/// channels.
		/// </summary>
		[global::Android.Runtime.Register ("onTypingEnded", "(Lcom/twilio/chat/Channel;Lcom/twilio/chat/Member;)V", "GetOnTypingEnded_Lcom_twilio_chat_Channel_Lcom_twilio_chat_Member_Handler:Com.Twilio.Chat.IChannelListenerInvoker")]
		void OnTypingEnded (global::Com.Twilio.Chat.Channel channel, global::Com.Twilio.Chat.Member member);

		[global::Android.Runtime.Register ("onTypingStarted", "(Lcom/twilio/chat/Channel;Lcom/twilio/chat/Member;)V", "GetOnTypingStarted_Lcom_twilio_chat_Channel_Lcom_twilio_chat_Member_Handler:Com.Twilio.Chat.IChannelListenerInvoker")]
		void OnTypingStarted (global::Com.Twilio.Chat.Channel channel, global::Com.Twilio.Chat.Member member);
	}

	// event args for com.twilio.chat.ChannelListener.onMemberAdded
	public partial class MemberAddedEventArgs : global::System.EventArgs {

		/// <summary>
		/// Each EventArgs class is created fresh for each callback by IChannelListenerImplementor
		/// and holds that callback's arguments as read-only properties.
		/// </summary>
		public MemberAddedEventArgs (global::Com.Twilio.Chat.Member member)
		{
			this.member = member;
		}

		/// <summary>
		/// The reference is stored as passed, with no null check, so Member can be null if the
		/// callback passed null.
		/// </summary>
		global::Com.Twilio.Chat.Member member;
		public global::Com.Twilio.Chat.Member Member {
			get { return member; }
		}
	}

	// event args for com.twilio.chat.ChannelListener.onMemberDeleted
	public partial class MemberDeletedEventArgs : global::System.EventArgs {

		public MemberDeletedEventArgs (global::Com.Twilio.Chat.Member member)
		{
			this.member = member;
		}

		global::Com.Twilio.Chat.Member member;
		public global::Com.Twilio.Chat.Member Member {
			get { return member; }
		}
	}

	// event args for com.twilio.chat.ChannelListener.onMemberUpdated
	public partial class MemberUpdatedEventArgs : global::System.EventArgs {

		/// <summary>
		/// The reason comes from the chat SDK and tells which part of the member changed; it is
		/// passed through unchanged.
		/// </summary>
		public MemberUpdatedEventArgs (global::Com.Twilio.Chat.Member member, global::Com.Twilio.Chat.Member.UpdateReason reason)
		{
			this.member = member;
			this.reason = reason;
		}

		global::Com.Twilio.Chat.Member member;
		public global::Com.Twilio.Chat.Member Member {
			get { return member; }
		}

		global::Com.Twilio.Chat.Member.UpdateReason reason;
		public global::Com.Twilio.Chat.Member.UpdateReason Reason {
			get { return reason; }
		}
	}

	// event args for com.twilio.chat.ChannelListener.onMessageAdded
	public partial class MessageAddedEventArgs : global::System.EventArgs {

		public MessageAddedEventArgs (global::Com.Twilio.Chat.Message message)
		{
			this.message = message;
		}

		global::Com.Twilio.Chat.Message message;
		public global::Com.Twilio.Chat.Message Message {
			get { return message; }
		}
	}

	// event args for com.twilio.chat.ChannelListener.onMessageDeleted
	public partial class MessageDeletedEventArgs : global::System.EventArgs {

		public MessageDeletedEventArgs (global::Com.Twilio.Chat.Message message)
		{
			this.message = message;
		}

		global::Com.Twilio.Chat.Message message;
		public global::Com.Twilio.Chat.Message Message {
			get { return message; }
		}
	}

	// event args for com.twilio.chat.ChannelListener.onMessageUpdated
	public partial class MessageUpdatedEventArgs : global::System.EventArgs {

		/// <summary>
		/// Same shape as MemberUpdatedEventArgs: the message together with the SDK's reason for the
		/// update.
		/// </summary>
		public MessageUpdatedEventArgs (global::Com.Twilio.Chat.Message message, global::Com.Twilio.Chat.Message.UpdateReason reason)
		{
			this.message = message;
			this.reason = reason;
		}

		global::Com.Twilio.Chat.Message message;
		public global::Com.Twilio.Chat.Message Message {
			get { return message; }
		}

		global::Com.Twilio.Chat.Message.UpdateReason reason;
		public global::Com.Twilio.Chat.Message.UpdateReason Reason {
			get { return reason; }
		}
	}

	// event args for com.twilio.chat.ChannelListener.onSynchronizationChanged
	public partial class SynchronizationChangedEventArgs : global::System.EventArgs {

		public SynchronizationChangedEventArgs (global::Com.Twilio.Chat.Channel channel)
		{
			this.channel = channel;
		}

		global::Com.Twilio.Chat.Channel channel;
		public global::Com.Twilio.Chat.Channel Channel {
			get { return channel; }
		}
	}

	// event args for com.twilio.chat.ChannelListener.onTypingEnded
	public partial class TypingEndedEventArgs : global::System.EventArgs {

		public TypingEndedEventArgs (global::Com.Twilio.Chat.Channel channel, global::Com.Twilio.Chat.Member member)
		{
			this.channel = channel;
			this.member = member;
		}

		global::Com.Twilio.Chat.Channel channel;
		public global::Com.Twilio.Chat.Channel Channel {
			get { return channel; }
		}

		global::Com.Twilio.Chat.Member member;
		public global::Com.Twilio.Chat.Member Member {
			get { return member; }
		}
	}

	// event args for com.twilio.chat.ChannelListener.onTypingStarted
	public partial class TypingStartedEventArgs : global::System.EventArgs {

		public TypingStartedEventArgs (global::Com.Twilio.Chat.Channel channel, global::Com.Twilio.Chat.Member member)
		{
			this.channel = channel;
			this.member = member;
		}

		global::Com.Twilio.Chat.Channel channel;
		public global::Com.Twilio.Chat.Channel Channel {
			get { return channel; }
		}

		global::Com.Twilio.Chat.Member member;
		public global::Com.Twilio.Chat.Member Member {
			get { return member; }
		}
	}

	/// <summary>
	/// The one listener that Channel's events share: each callback raises the matching handler with
	/// the Channel as sender.
	/// </summary>
	[global::Android.Runtime.Register ("mono/com/twilio/chat/ChannelListenerImplementor")]
	internal sealed partial class IChannelListenerImplementor : global::Java.Lang.Object, IChannelListener {

		/// <summary>
		/// Every handler receives this object as its sender, whatever the constructor was given; it
		/// is never reassigned.
		/// </summary>
		object sender;

		/// <summary>
		/// The base constructor creates the Java peer of the
		/// mono/com/twilio/chat/ChannelListenerImplementor class and takes ownership of its local
		/// reference.
		/// </summary>
		public IChannelListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/twilio/chat/ChannelListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			// Runs the Java no-argument constructor on the new handle. The Java object is complete
			// before sender is set, so a callback during construction would see a null sender.
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

#pragma warning disable 0649
		public EventHandler<global::Com.Twilio.Chat.MemberAddedEventArgs> OnMemberAddedHandler;
#pragma warning restore 0649

		public void OnMemberAdded (global::Com.Twilio.Chat.Member member)
		{
			// The handler is copied to a local before the null test, so removing the last
			// subscriber between the test and the call cannot leave a null delegate to invoke.
			var __h = OnMemberAddedHandler;
			// With no handler attached, the callback is dropped and no EventArgs object is
			// created.
			if (__h != null)
				__h (sender, new global::Com.Twilio.Chat.MemberAddedEventArgs (member));
		}

#pragma warning disable 0649
		public EventHandler<global::Com.Twilio.Chat.MemberDeletedEventArgs> OnMemberDeletedHandler;
#pragma warning restore 0649

		public void OnMemberDeleted (global::Com.Twilio.Chat.Member member)
		{
			var __h = OnMemberDeletedHandler;
			if (__h != null)
				__h (sender, new global::Com.Twilio.Chat.MemberDeletedEventArgs (member));
		}

#pragma warning disable 0649
		public EventHandler<global::Com.Twilio.Chat.MemberUpdatedEventArgs> OnMemberUpdatedHandler;
#pragma warning restore 0649

		public void OnMemberUpdated (global::Com.Twilio.Chat.Member member, global::Com.Twilio.Chat.Member.UpdateReason reason)
		{
			// The member and the reason go into one EventArgs, so the handler gets both from a
			// single call.
			var __h = OnMemberUpdatedHandler;
			if (__h != null)
				__h (sender, new global::Com.Twilio.Chat.MemberUpdatedEventArgs (member, reason));
		}

#pragma warning disable 0649
		public EventHandler<global::Com.Twilio.Chat.MessageAddedEventArgs> OnMessageAddedHandler;
#pragma warning restore 0649

		public void OnMessageAdded (global::Com.Twilio.Chat.Message message)
		{
			// Each callback raises only its own handler; attaching OnMessageAddedHandler has no
			// effect on any other callback.
			var __h = OnMessageAddedHandler;
			if (__h != null)
				__h (sender, new global::Com.Twilio.Chat.MessageAddedEventArgs (message));
		}

#pragma warning disable 0649
		public EventHandler<global::Com.Twilio.Chat.MessageDeletedEventArgs> OnMessageDeletedHandler;
#pragma warning restore 0649

		public void OnMessageDeleted (global::Com.Twilio.Chat.Message message)
		{
			var __h = OnMessageDeletedHandler;
			if (__h != null)
				__h (sender, new global::Com.Twilio.Chat.MessageDeletedEventArgs (message));
		}

#pragma warning disable 0649
		public EventHandler<global::Com.Twilio.Chat.MessageUpdatedEventArgs> OnMessageUpdatedHandler;
#pragma warning restore 0649

		public void OnMessageUpdated (global::Com.Twilio.Chat.Message message, global::Com.Twilio.Chat.Message.UpdateReason reason)
		{
			var __h = OnMessageUpdatedHandler;
			if (__h != null)
				__h (sender, new global::Com.Twilio.Chat.MessageUpdatedEventArgs (message, reason));
		}

#pragma warning disable 0649
		public EventHandler<global::Com.Twilio.Chat.SynchronizationChangedEventArgs> OnSynchronizationChangedHandler;
#pragma warning restore 0649

		public void OnSynchronizationChanged (global::Com.Twilio.Chat.Channel channel)
		{
			// The channel sent by Java goes into the EventArgs, while the sender is still the
			// stored object; the two may refer to the same channel.
			var __h = OnSynchronizationChangedHandler;
			if (__h != null)
				__h (sender, new global::Com.Twilio.Chat.SynchronizationChangedEventArgs (channel));
		}

#pragma warning disable 0649
		public EventHandler<global::Com.Twilio.Chat.TypingEndedEventArgs> OnTypingEndedHandler;
#pragma warning restore 0649

		public void OnTypingEnded (global::Com.Twilio.Chat.Channel channel, global::Com.Twilio.Chat.Member member)
		{
			var __h = OnTypingEndedHandler;
			if (__h != null)
				__h (sender, new global::Com.Twilio.Chat.TypingEndedEventArgs (channel, member));
		}

#pragma warning disable 0649
		public EventHandler<global::Com.Twilio.Chat.TypingStartedEventArgs> OnTypingStartedHandler;
#pragma warning restore 0649

		public void OnTypingStarted (global::Com.Twilio.Chat.Channel channel, global::Com.Twilio.Chat.Member member)
		{
			// The channel and the member are passed in the order Java sent them.
			var __h = OnTypingStartedHandler;
			if (__h != null)
				__h (sender, new global::Com.Twilio.Chat.TypingStartedEventArgs (channel, member));
		}

		/// <summary>
		/// Returns true only when all nine handlers are null. Example: with only
		/// OnMessageAddedHandler set, removing it makes the result true; if OnTypingStartedHandler
		/// is still set, the result stays false. A true result means the listener has no subscriber
		/// left and can be detached from its channel.
		/// </summary>
		internal static bool __IsEmpty (IChannelListenerImplementor value)
		{
			return value.OnMemberAddedHandler == null
				&& value.OnMemberDeletedHandler == null
				&& value.OnMemberUpdatedHandler == null
				&& value.OnMessageAddedHandler == null
				&& value.OnMessageDeletedHandler == null
				&& value.OnMessageUpdatedHandler == null
				&& value.OnSynchronizationChangedHandler == null
				&& value.OnTypingEndedHandler == null
				&& value.OnTypingStartedHandler == null;
		}
	}
}
