/*
 * Binds the top-level Java messaging client, which exposes the channel list, the user's identity
 * and UserInfo, and the event listener, plus push-notification and token calls. Events flow out
 * through the IPMessagingClientListener stored in Listener. Token and GCM registration results
 * come back through the status listener passed to each call. HandleNotification and
 * SetIncomingIntent take Android-side inputs: a notification map and a PendingIntent.
 */
#pragma warning disable 1591

	namespace Twilio.IPMessaging {
		[global::Android.Runtime.Register ("com/twilio/ipmessaging/TwilioIPMessagingClient", "", "Twilio.IPMessaging.ITwilioIPMessagingClientInvoker")]
		public interface ITwilioIPMessagingClient : global::Android.Runtime.IJavaObject {

			Twilio.IPMessaging.IChannels Channels {
				[global::Android.Runtime.Register ("getChannels", "()Lcom/twilio/ipmessaging/Channels;", "GetGetChannelsHandler:Twilio.IPMessaging.ITwilioIPMessagingClientInvoker, Twilio.IPMessaging.Android")] get;
			}

			string Identity {
				[global::Android.Runtime.Register ("getIdentity", "()Ljava/lang/String;", "GetGetIdentityHandler:Twilio.IPMessaging.ITwilioIPMessagingClientInvoker, Twilio.IPMessaging.Android")] get;
			}

			/// <summary>
			/// This is the only read-write property in these interfaces; the getter and setter each
			/// carry their own Register entry, mapping to getListener and setListener.
			/// </summary>
			Twilio.IPMessaging.IPMessagingClientListener Listener {
				[global::Android.Runtime.Register ("getListener", "()Lcom/twilio/ipmessaging/IPMessagingClientListener;", "GetGetListenerHandler:Twilio.IPMessaging.ITwilioIPMessagingClientInvoker, Twilio.IPMessaging.Android")] get;
				[global::Android.Runtime.Register ("setListener", "(Lcom/twilio/ipmessaging/IPMessagingClientListener;)V", "GetSetListener_Lcom_twilio_ipmessaging_IPMessagingClientListener_Handler:Twilio.IPMessaging.ITwilioIPMessagingClientInvoker, Twilio.IPMessaging.Android")] set;
			}

			Twilio.IPMessaging.IUserInfo MyUserInfo {
				[global::Android.Runtime.Register ("getMyUserInfo", "()Lcom/twilio/ipmessaging/UserInfo;", "GetGetMyUserInfoHandler:Twilio.IPMessaging.ITwilioIPMessagingClientInvoker, Twilio.IPMessaging.Android")] get;
			}

			/// <summary>
			/// The C# dictionary is marshalled to a java.util.Map, as the (Ljava/util/Map;)V
			/// signature requires, so both keys and values must be strings.
			/// </summary>
			[global::Android.Runtime.Register ("handleNotification", "(Ljava/util/Map;)V", "GetHandleNotification_Ljava_util_Map_Handler:Twilio.IPMessaging.ITwilioIPMessagingClientInvoker, Twilio.IPMessaging.Android")]
			void HandleNotification (System.Collections.Generic.IDictionary<string, string> p0);

			/// <summary>
			/// RegisterGCMToken and UnregisterGCMToken share the same String-plus-listener
			/// signature, and the outcome is reported only through p1.
			/// </summary>
			[global::Android.Runtime.Register ("registerGCMToken", "(Ljava/lang/String;Lcom/twilio/ipmessaging/Constants$StatusListener;)V", "GetRegisterGCMToken_Ljava_lang_String_Lcom_twilio_ipmessaging_Constants_StatusListener_Handler:Twilio.IPMessaging.ITwilioIPMessagingClientInvoker, Twilio.IPMessaging.Android")]
			void RegisterGCMToken (string p0, Twilio.IPMessaging.ConstantsStatusListener p1);

			[global::Android.Runtime.Register ("setIncomingIntent", "(Landroid/app/PendingIntent;)V", "GetSetIncomingIntent_Landroid_app_PendingIntent_Handler:Twilio.IPMessaging.ITwilioIPMessagingClientInvoker, Twilio.IPMessaging.Android")]
			void SetIncomingIntent (global::Android.App.PendingIntent p0);

			/// <summary>
			/// Takes no arguments and returns void, so no callback here signals when the shutdown
			/// has finished.
			/// </summary>
			[global::Android.Runtime.Register ("shutdown", "()V", "GetShutdownHandler:Twilio.IPMessaging.ITwilioIPMessagingClientInvoker, Twilio.IPMessaging.Android")]
			void Shutdown ();

			[global::Android.Runtime.Register ("unregisterGCMToken", "(Ljava/lang/String;Lcom/twilio/ipmessaging/Constants$StatusListener;)V", "GetUnregisterGCMToken_Ljava_lang_String_Lcom_twilio_ipmessaging_Constants_StatusListener_Handler:Twilio.IPMessaging.ITwilioIPMessagingClientInvoker, Twilio.IPMessaging.Android")]
			void UnregisterGCMToken (string p0, Twilio.IPMessaging.ConstantsStatusListener p1);

			/// <summary>
			/// This has the same String-plus-listener shape as the GCM calls: p0 goes across as a
			/// Java String, and the outcome reaches p1.
			/// </summary>
			[global::Android.Runtime.Register ("updateToken", "(Ljava/lang/String;Lcom/twilio/ipmessaging/Constants$StatusListener;)V", "GetUpdateToken_Ljava_lang_String_Lcom_twilio_ipmessaging_Constants_StatusListener_Handler:Twilio.IPMessaging.ITwilioIPMessagingClientInvoker, Twilio.IPMessaging.Android")]
			void UpdateToken (string p0, Twilio.IPMessaging.ConstantsStatusListener p1);

		}
	}

#pragma warning restore 1591
