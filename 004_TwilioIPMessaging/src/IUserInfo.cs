/*
 * Binds a Java user profile whose identity, friendly name and string-to-string attribute map can
 * be read. The name and the attributes can be changed through calls that report back to a status
 * listener, while Identity has no setter here.
 */
#pragma warning disable 1591

	namespace Twilio.IPMessaging {
		[global::Android.Runtime.Register ("com/twilio/ipmessaging/UserInfo", "", "Twilio.IPMessaging.IUserInfoInvoker")]
		public interface IUserInfo : global::Android.Runtime.IJavaObject {

			/// <summary>
			/// The Java Map is surfaced as IDictionary&lt;string, string&gt;, so attribute values
			/// are strings, not nested objects.
			/// </summary>
			global::System.Collections.Generic.IDictionary<string, string> Attributes {
				[global::Android.Runtime.Register ("getAttributes", "()Ljava/util/Map;", "GetGetAttributesHandler:Twilio.IPMessaging.IUserInfoInvoker, Twilio.IPMessaging.Android")] get;
			}

			string FriendlyName {
				[global::Android.Runtime.Register ("getFriendlyName", "()Ljava/lang/String;", "GetGetFriendlyNameHandler:Twilio.IPMessaging.IUserInfoInvoker, Twilio.IPMessaging.Android")] get;
			}

			string Identity {
				[global::Android.Runtime.Register ("getIdentity", "()Ljava/lang/String;", "GetGetIdentityHandler:Twilio.IPMessaging.IUserInfoInvoker, Twilio.IPMessaging.Android")] get;
			}

			/// <summary>
			/// The dictionary is marshalled to a java.util.Map for the call, and the result comes
			/// back only through p1.
			/// </summary>
			[global::Android.Runtime.Register ("setAttributes", "(Ljava/util/Map;Lcom/twilio/ipmessaging/Constants$StatusListener;)V", "GetSetAttributes_Ljava_util_Map_Lcom_twilio_ipmessaging_Constants_StatusListener_Handler:Twilio.IPMessaging.IUserInfoInvoker, Twilio.IPMessaging.Android")]
			void SetAttributes (System.Collections.Generic.IDictionary<string, string> p0, Twilio.IPMessaging.ConstantsStatusListener p1);

			[global::Android.Runtime.Register ("setFriendlyName", "(Ljava/lang/String;Lcom/twilio/ipmessaging/Constants$StatusListener;)V", "GetSetFriendlyName_Ljava_lang_String_Lcom_twilio_ipmessaging_Constants_StatusListener_Handler:Twilio.IPMessaging.IUserInfoInvoker, Twilio.IPMessaging.Android")]
			void SetFriendlyName (string p0, Twilio.IPMessaging.ConstantsStatusListener p1);

		}
	}

#pragma warning restore 1591
