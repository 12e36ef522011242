/*
 * Binds a Java per-channel message collection that creates, sends, removes and lists messages and
 * tracks how far the reader has consumed them. CreateMessage returns a Message directly and takes
 * no listener, while SendMessage and RemoveMessage take such an object plus a status listener, so
 * the signatures pair as create first, then send. The consumed position can be set, advanced or
 * marked as all-consumed, and it is read back through LastConsumedMessageIndex.
 */
#pragma warning disable 1591

	namespace Twilio.IPMessaging {
		[global::Android.Runtime.Register ("com/twilio/ipmessaging/Messages", "", "Twilio.IPMessaging.IMessagesInvoker")]
		public interface IMessages : global::Android.Runtime.IJavaObject {

			/// <summary>
			/// Typed as a boxed java.lang.Long (Ljava/lang/Long;) rather than a primitive J, so
			/// this is an object reference that may be null and must be checked before numeric use.
			/// </summary>
			Java.Lang.Long LastConsumedMessageIndex {
				[global::Android.Runtime.Register ("getLastConsumedMessageIndex", "()Ljava/lang/Long;", "GetGetLastConsumedMessageIndexHandler:Twilio.IPMessaging.IMessagesInvoker, Twilio.IPMessaging.Android")] get;
			}

			/// <summary>
			/// Takes a primitive long and returns void with no listener, so nothing tells the
			/// caller when this call has taken effect.
			/// </summary>
			[global::Android.Runtime.Register ("advanceLastConsumedMessageIndex", "(J)V", "GetAdvanceLastConsumedMessageIndex_JHandler:Twilio.IPMessaging.IMessagesInvoker, Twilio.IPMessaging.Android")]
			void AdvanceLastConsumedMessageIndex (long p0);

			/// <summary>
			/// p0 is passed as a Java String, and the new Message is returned synchronously instead
			/// of through a listener.
			/// </summary>
			[global::Android.Runtime.Register ("createMessage", "(Ljava/lang/String;)Lcom/twilio/ipmessaging/Message;", "GetCreateMessage_Ljava_lang_String_Handler:Twilio.IPMessaging.IMessagesInvoker, Twilio.IPMessaging.Android")]
			Twilio.IPMessaging.IMessage CreateMessage (string p0);

			[global::Android.Runtime.Register ("getMessages", "()[Lcom/twilio/ipmessaging/Message;", "GetGetMessagesHandler:Twilio.IPMessaging.IMessagesInvoker, Twilio.IPMessaging.Android")]
			Twilio.IPMessaging.IMessage[] GetMessages ();

			[global::Android.Runtime.Register ("removeMessage", "(Lcom/twilio/ipmessaging/Message;Lcom/twilio/ipmessaging/Constants$StatusListener;)V", "GetRemoveMessage_Lcom_twilio_ipmessaging_Message_Lcom_twilio_ipmessaging_Constants_StatusListener_Handler:Twilio.IPMessaging.IMessagesInvoker, Twilio.IPMessaging.Android")]
			void RemoveMessage (Twilio.IPMessaging.IMessage p0, Twilio.IPMessaging.ConstantsStatusListener p1);

			[global::Android.Runtime.Register ("sendMessage", "(Lcom/twilio/ipmessaging/Message;Lcom/twilio/ipmessaging/Constants$StatusListener;)V", "GetSendMessage_Lcom_twilio_ipmessaging_Message_Lcom_twilio_ipmessaging_Constants_StatusListener_Handler:Twilio.IPMessaging.IMessagesInvoker, Twilio.IPMessaging.Android")]
			void SendMessage (Twilio.IPMessaging.IMessage p0, Twilio.IPMessaging.ConstantsStatusListener p1);

			[global::Android.Runtime.Register ("setAllMessagesConsumed", "()V", "GetSetAllMessagesConsumedHandler:Twilio.IPMessaging.IMessagesInvoker, Twilio.IPMessaging.Android")]
			void SetAllMessagesConsumed ();

			/// <summary>
			/// This has the same (J)V shape as AdvanceLastConsumedMessageIndex and differs only in
			/// the Java method it calls.
			/// </summary>
			[global::Android.Runtime.Register ("setLastConsumedMessageIndex", "(J)V", "GetSetLastConsumedMessageIndex_JHandler:Twilio.IPMessaging.IMessagesInvoker, Twilio.IPMessaging.Android")]
			void SetLastConsumedMessageIndex (long p0);

		}
	}

#pragma warning restore 1591
