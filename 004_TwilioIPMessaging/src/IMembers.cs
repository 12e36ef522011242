/*
 * Exposes a Java channel-membership object to C#, with warning 1591 for missing XML docs switched
 * off around it. Each member forwards to the Java method named in its Register attribute, and
 * IMembersInvoker wraps Java instances of the interface. Add, invite and remove all return void
 * and report their outcome only to the status listener passed in.
 */
#pragma warning disable 1591

	namespace Twilio.IPMessaging {
		[global::Android.Runtime.Register ("com/twilio/ipmessaging/Members", "", "Twilio.IPMessaging.IMembersInvoker")]
		public interface IMembers : global::Android.Runtime.IJavaObject {

			/// <summary>
			/// The JNI signature takes a Java String and a Constants$StatusListener and returns
			/// void (V), so success or failure reaches the caller only through p1.
			/// </summary>
			[global::Android.Runtime.Register ("addByIdentity", "(Ljava/lang/String;Lcom/twilio/ipmessaging/Constants$StatusListener;)V", "GetAddByIdentity_Ljava_lang_String_Lcom_twilio_ipmessaging_Constants_StatusListener_Handler:Twilio.IPMessaging.IMembersInvoker, Twilio.IPMessaging.Android")]
			void AddByIdentity (string p0, Twilio.IPMessaging.ConstantsStatusListener p1);

			/// <summary>
			/// The Java method returns an array of Member objects, which comes back to C# as an
			/// IMember array.
			/// </summary>
			[global::Android.Runtime.Register ("getMembers", "()[Lcom/twilio/ipmessaging/Member;", "GetGetMembersHandler:Twilio.IPMessaging.IMembersInvoker, Twilio.IPMessaging.Android")]
			Twilio.IPMessaging.IMember[] GetMembers ();

			[global::Android.Runtime.Register ("inviteByIdentity", "(Ljava/lang/String;Lcom/twilio/ipmessaging/Constants$StatusListener;)V", "GetInviteByIdentity_Ljava_lang_String_Lcom_twilio_ipmessaging_Constants_StatusListener_Handler:Twilio.IPMessaging.IMembersInvoker, Twilio.IPMessaging.Android")]
			void InviteByIdentity (string p0, Twilio.IPMessaging.ConstantsStatusListener p1);

			/// <summary>
			/// p0 is passed as a Java Member reference, unlike the identity strings used by
			/// AddByIdentity and InviteByIdentity.
			/// </summary>
			[global::Android.Runtime.Register ("removeMember", "(Lcom/twilio/ipmessaging/Member;Lcom/twilio/ipmessaging/Constants$StatusListener;)V", "GetRemoveMember_Lcom_twilio_ipmessaging_Member_Lcom_twilio_ipmessaging_Constants_StatusListener_Handler:Twilio.IPMessaging.IMembersInvoker, Twilio.IPMessaging.Android")]
			void RemoveMember (Twilio.IPMessaging.IMember p0, Twilio.IPMessaging.ConstantsStatusListener p1);

		}
	}

#pragma warning restore 1591
