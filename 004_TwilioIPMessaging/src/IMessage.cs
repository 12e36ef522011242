/*
 * Wraps a Java chat message as read-only properties plus one update call. Each getter and the
 * method are bound by their Register attributes to Java methods, and IMessageInvoker wraps
 * Java-side instances. The body is the only field this interface can change, and that change
 * reports back through a status listener.
 */
#pragma warning disable 1591

	namespace Twilio.IPMessaging {
		[global::Android.Runtime.Register ("com/twilio/ipmessaging/Message", "", "Twilio.IPMessaging.IMessageInvoker")]
		public interface IMessage : global::Android.Runtime.IJavaObject {

			string Author {
				[global::Android.Runtime.Register ("getAuthor", "()Ljava/lang/String;", "GetGetAuthorHandler:Twilio.IPMessaging.IMessageInvoker, Twilio.IPMessaging.Android")] get;
			}

			string ChannelSid {
				[global::Android.Runtime.Register ("getChannelSid", "()Ljava/lang/String;", "GetGetChannelSidHandler:Twilio.IPMessaging.IMessageInvoker, Twilio.IPMessaging.Android")] get;
			}

			string MessageBody {
				[global::Android.Runtime.Register ("getMessageBody", "()Ljava/lang/String;", "GetGetMessageBodyHandler:Twilio.IPMessaging.IMessageInvoker, Twilio.IPMessaging.Android")] get;
			}

			/// <summary>
			/// This is bound to a primitive Java long (J), so it can never be null, unlike the
			/// boxed Long used for LastConsumedMessageIndex in IMessages.
			/// </summary>
			long MessageIndex {
				[global::Android.Runtime.Register ("getMessageIndex", "()J", "GetGetMessageIndexHandler:Twilio.IPMessaging.IMessageInvoker, Twilio.IPMessaging.Android")] get;
			}

			string Sid {
				[global::Android.Runtime.Register ("getSid", "()Ljava/lang/String;", "GetGetSidHandler:Twilio.IPMessaging.IMessageInvoker, Twilio.IPMessaging.Android")] get;
			}

			/// <summary>
			/// The time stamp arrives as a plain Java String, not a date type, so any parsing is
			/// left to the caller.
			/// </summary>
			string TimeStamp {
				[global::Android.Runtime.Register ("getTimeStamp", "()Ljava/lang/String;", "GetGetTimeStampHandler:Twilio.IPMessaging.IMessageInvoker, Twilio.IPMessaging.Android")] get;
			}

			/// <summary>
			/// Returns void, so the result of the edit reaches the caller only through p1.
			/// </summary>
			[global::Android.Runtime.Register ("updateMessageBody", "(Ljava/lang/String;Lcom/twilio/ipmessaging/Constants$StatusListener;)V", "GetUpdateMessageBody_Ljava_lang_String_Lcom_twilio_ipmessaging_Constants_StatusListener_Handler:Twilio.IPMessaging.IMessageInvoker, Twilio.IPMessaging.Android")]
			void UpdateMessageBody (string p0, Twilio.IPMessaging.ConstantsStatusListener p1);

		}
	}

#pragma warning restore 1591
