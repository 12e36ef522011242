using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Twilio.IPMessaging
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.twilio.ipmessaging']/interface[@name='ChannelListener']"
	[global::Android.Runtime.Register ("com/twilio/ipmessaging/ChannelListener", "", "Twilio.IPMessaging.IChannelListenerInvoker")]
	public interface IChannelListener : IJavaObject, IDisposable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.ipmessaging']/interface[@name='ChannelListener']/method[@name='onAttributesChange' and count(parameter)=1 and parameter[1][@type='java.util.Map']]"
		[Register ("onAttributesChange", "(Ljava/util/Map;)V", "GetOnAttributesChange_Ljava_util_Map_Handler:Twilio.IPMessaging.IChannelListenerInvoker, Twilio.IPMessaging.Android")]
		void OnAttributesChange (System.Collections.Generic.IDictionary<string, string> p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.ipmessaging']/interface[@name='ChannelListener']/method[@name='onChannelHistoryLoaded' and count(parameter)=1 and parameter[1][@type='com.twilio.ipmessaging.Channel']]"
		[Register ("onChannelHistoryLoaded", "(Lcom/twilio/ipmessaging/Channel;)V", "GetOnChannelHistoryLoaded_Lcom_twilio_ipmessaging_Channel_Handler:Twilio.IPMessaging.IChannelListenerInvoker, Twilio.IPMessaging.Android")]
		void OnChannelHistoryLoaded (global::Twilio.IPMessaging.IChannel p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.ipmessaging']/interface[@name='ChannelListener']/method[@name='onMemberChange' and count(parameter)=1 and parameter[1][@type='com.twilio.ipmessaging.Member']]"
		[Register ("onMemberChange", "(Lcom/twilio/ipmessaging/Member;)V", "GetOnMemberChange_Lcom_twilio_ipmessaging_Member_Handler:Twilio.IPMessaging.IChannelListenerInvoker, Twilio.IPMessaging.Android")]
		void OnMemberChange (global::Twilio.IPMessaging.IMember p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.ipmessaging']/interface[@name='ChannelListener']/method[@name='onMemberDelete' and count(parameter)=1 and parameter[1][@type='com.twilio.ipmessaging.Member']]"
		[Register ("onMemberDelete", "(Lcom/twilio/ipmessaging/Member;)V", "GetOnMemberDelete_Lcom_twilio_ipmessaging_Member_Handler:Twilio.IPMessaging.IChannelListenerInvoker, Twilio.IPMessaging.Android")]
		void OnMemberDelete (global::Twilio.IPMessaging.IMember p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.ipmessaging']/interface[@name='ChannelListener']/method[@name='onMemberJoin' and count(parameter)=1 and parameter[1][@type='com.twilio.ipmessaging.Member']]"
		[Register ("onMemberJoin", "(Lcom/twilio/ipmessaging/Member;)V", "GetOnMemberJoin_Lcom_twilio_ipmessaging_Member_Handler:Twilio.IPMessaging.IChannelListenerInvoker, Twilio.IPMessaging.Android")]
		void OnMemberJoin (global::Twilio.IPMessaging.IMember p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.ipmessaging']/interface[@name='ChannelListener']/method[@name='onMessageAdd' and count(parameter)=1 and parameter[1][@type='com.twilio.ipmessaging.Message']]"
		[Register ("onMessageAdd", "(Lcom/twilio/ipmessaging/Message;)V", "GetOnMessageAdd_Lcom_twilio_ipmessaging_Message_Handler:Twilio.IPMessaging.IChannelListenerInvoker, Twilio.IPMessaging.Android")]
		void OnMessageAdd (global::Twilio.IPMessaging.IMessage p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.ipmessaging']/interface[@name='ChannelListener']/method[@name='onMessageChange' and count(parameter)=1 and parameter[1][@type='com.twilio.ipmessaging.Message']]"
		[Register ("onMessageChange", "(Lcom/twilio/ipmessaging/Message;)V", "GetOnMessageChange_Lcom_twilio_ipmessaging_Message_Handler:Twilio.IPMessaging.IChannelListenerInvoker, Twilio.IPMessaging.Android")]
		void OnMessageChange (global::Twilio.IPMessaging.IMessage p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.ipmessaging']/interface[@name='ChannelListener']/method[@name='onMessageDelete' and count(parameter)=1 and parameter[1][@type='com.twilio.ipmessaging.Message']]"
		[Register ("onMessageDelete", "(Lcom/twilio/ipmessaging/Message;)V", "GetOnMessageDelete_Lcom_twilio_ipmessaging_Message_Handler:Twilio.IPMessaging.IChannelListenerInvoker, Twilio.IPMessaging.Android")]
		void OnMessageDelete (global::Twilio.IPMessaging.IMessage p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.ipmessaging']/interface[@name='ChannelListener']/method[@name='onTypingEnded' and count(parameter)=1 and parameter[1][@type='com.twilio.ipmessaging.Member']]"
		[Register ("onTypingEnded", "(Lcom/twilio/ipmessaging/Member;)V", "GetOnTypingEnded_Lcom_twilio_ipmessaging_Member_Handler:Twilio.IPMessaging.IChannelListenerInvoker, Twilio.IPMessaging.Android")]
		void OnTypingEnded (global::Twilio.IPMessaging.IMember p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.ipmessaging']/interface[@name='ChannelListener']/method[@name='onTypingStarted' and count(parameter)=1 and parameter[1][@type='com.twilio.ipmessaging.Member']]"
		[Register ("onTypingStarted", "(Lcom/twilio/ipmessaging/Member;)V", "GetOnTypingStarted_Lcom_twilio_ipmessaging_Member_Handler:Twilio.IPMessaging.IChannelListenerInvoker, Twilio.IPMessaging.Android")]
		void OnTypingStarted (global::Twilio.IPMessaging.IMember p0);
	}
}
