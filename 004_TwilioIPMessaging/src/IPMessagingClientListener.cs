/*
 * Declares the callbacks through which a messaging client reports attribute, channel, history,
 * error and user-info events, each as a void Java method. A C# implementation can be handed to the
 * setter of ITwilioIPMessagingClient.Listener. Java then calls into it through the handler method
 * that each Register attribute names on IPMessagingClientListenerInvoker.
 */
#pragma warning disable 1591

	namespace Twilio.IPMessaging {
		[global::Android.Runtime.Register ("com/twilio/ipmessaging/IPMessagingClientListener", "", "Twilio.IPMessaging.IPMessagingClientListenerInvoker")]
		public interface IPMessagingClientListener : global::Android.Runtime.IJavaObject {

			/// <summary>
			/// The new attributes arrive as a single Java String, not as the string map that
			/// IUserInfo.Attributes exposes.
			/// </summary>
			[global::Android.Runtime.Register ("onAttributesChange", "(Ljava/lang/String;)V", "GetOnAttributesChange_Ljava_lang_String_Handler:Twilio.IPMessaging.IPMessagingClientListenerInvoker, Twilio.IPMessaging.Android")]
			void OnAttributesChange (string p0);

			/// <summary>
			/// The add, change and delete callbacks and OnChannelHistoryLoaded share one shape:
			/// they take a single Channel reference, surfaced as IChannel, and return void.
			/// </summary>
			[global::Android.Runtime.Register ("onChannelAdd", "(Lcom/twilio/ipmessaging/Channel;)V", "GetOnChannelAdd_Lcom_twilio_ipmessaging_Channel_Handler:Twilio.IPMessaging.IPMessagingClientListenerInvoker, Twilio.IPMessaging.Android")]
			void OnChannelAdd (Twilio.IPMessaging.IChannel p0);

			[global::Android.Runtime.Register ("onChannelChange", "(Lcom/twilio/ipmessaging/Channel;)V", "GetOnChannelChange_Lcom_twilio_ipmessaging_Channel_Handler:Twilio.IPMessaging.IPMessagingClientListenerInvoker, Twilio.IPMessaging.Android")]
			void OnChannelChange (Twilio.IPMessaging.IChannel p0);

			[global::Android.Runtime.Register ("onChannelDelete", "(Lcom/twilio/ipmessaging/Channel;)V", "GetOnChannelDelete_Lcom_twilio_ipmessaging_Channel_Handler:Twilio.IPMessaging.IPMessagingClientListenerInvoker, Twilio.IPMessaging.Android")]
			void OnChannelDelete (Twilio.IPMessaging.IChannel p0);

			[global::Android.Runtime.Register ("onChannelHistoryLoaded", "(Lcom/twilio/ipmessaging/Channel;)V", "GetOnChannelHistoryLoaded_Lcom_twilio_ipmessaging_Channel_Handler:Twilio.IPMessaging.IPMessagingClientListenerInvoker, Twilio.IPMessaging.Android")]
			void OnChannelHistoryLoaded (Twilio.IPMessaging.IChannel p0);

			/// <summary>
			/// Errors arrive as a Java ErrorInfo object, which is surfaced here as IErrorInfo.
			/// </summary>
			[global::Android.Runtime.Register ("onError", "(Lcom/twilio/ipmessaging/ErrorInfo;)V", "GetOnError_Lcom_twilio_ipmessaging_ErrorInfo_Handler:Twilio.IPMessaging.IPMessagingClientListenerInvoker, Twilio.IPMessaging.Android")]
			void OnError (Twilio.IPMessaging.IErrorInfo p0);

			/// <summary>
			/// The whole UserInfo object is passed, so the handler reads the changed fields from
			/// IUserInfo rather than receiving them separately.
			/// </summary>
			[global::Android.Runtime.Register ("onUserInfoChange", "(Lcom/twilio/ipmessaging/UserInfo;)V", "GetOnUserInfoChange_Lcom_twilio_ipmessaging_UserInfo_Handler:Twilio.IPMessaging.IPMessagingClientListenerInvoker, Twilio.IPMessaging.Android")]
			void OnUserInfoChange (Twilio.IPMessaging.IUserInfo p0);

		}
	}

#pragma warning restore 1591
