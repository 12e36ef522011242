using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Twilio.IPMessaging
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.twilio.ipmessaging']/interface[@name='Channels']"
	[global::Android.Runtime.Register ("com/twilio/ipmessaging/Channels", "", "Twilio.IPMessaging.IChannelsInvoker")]
	public interface IChannels : IJavaObject, IDisposable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.ipmessaging']/interface[@name='Channels']/method[@name='createChannel' and count(parameter)=2 and parameter[1][@type='java.util.Map'] and parameter[2][@type='com.twilio.ipmessaging.Constants.CreateChannelListener']]"
		[Register ("createChannel", "(Ljava/util/Map;Lcom/twilio/ipmessaging/Constants$CreateChannelListener;)V", "GetCreateChannel_Ljava_util_Map_Lcom_twilio_ipmessaging_Constants_CreateChannelListener_Handler:Twilio.IPMessaging.IChannelsInvoker, Twilio.IPMessaging.Android")]
		void CreateChannel (System.Collections.Generic.IDictionary<string, Java.Lang.Object> p0, global::Twilio.IPMessaging.ConstantsCreateChannelListener p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.ipmessaging']/interface[@name='Channels']/method[@name='createChannel' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.twilio.ipmessaging.Channel.ChannelType'] and parameter[3][@type='com.twilio.ipmessaging.Constants.CreateChannelListener']]"
		[Register ("createChannel", "(Ljava/lang/String;Lcom/twilio/ipmessaging/Channel$ChannelType;Lcom/twilio/ipmessaging/Constants$CreateChannelListener;)V", "GetCreateChannel_Ljava_lang_String_Lcom_twilio_ipmessaging_Channel_ChannelType_Lcom_twilio_ipmessaging_Constants_CreateChannelListener_Handler:Twilio.IPMessaging.IChannelsInvoker, Twilio.IPMessaging.Android")]
		void CreateChannel (string p0, global::Twilio.IPMessaging.ChannelChannelType p1, global::Twilio.IPMessaging.ConstantsCreateChannelListener p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.ipmessaging']/interface[@name='Channels']/method[@name='getChannel' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getChannel", "(Ljava/lang/String;)Lcom/twilio/ipmessaging/Channel;", "GetGetChannel_Ljava_lang_String_Handler:Twilio.IPMessaging.IChannelsInvoker, Twilio.IPMessaging.Android")]
		global::Twilio.IPMessaging.IChannel GetChannel (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.ipmessaging']/interface[@name='Channels']/method[@name='getChannels' and count(parameter)=0]"
		[Register ("getChannels", "()[Lcom/twilio/ipmessaging/Channel;", "GetGetChannelsHandler:Twilio.IPMessaging.IChannelsInvoker, Twilio.IPMessaging.Android")]
		global::Twilio.IPMessaging.IChannel[] GetChannels ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.ipmessaging']/interface[@name='Channels']/method[@name='getChannelByUniqueName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getChannelByUniqueName", "(Ljava/lang/String;)Lcom/twilio/ipmessaging/Channel;", "GetGetChannelByUniqueName_Ljava_lang_String_Handler:Twilio.IPMessaging.IChannelsInvoker, Twilio.IPMessaging.Android")]
		global::Twilio.IPMessaging.IChannel GetChannelByUniqueName (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.ipmessaging']/interface[@name='Channels']/method[@name='loadChannelsWithListener' and count(parameter)=1 and parameter[1][@type='com.twilio.ipmessaging.Constants.StatusListener']]"
		[Register ("loadChannelsWithListener", "(Lcom/twilio/ipmessaging/Constants$StatusListener;)V", "GetLoadChannelsWithListener_Lcom_twilio_ipmessaging_Constants_StatusListener_Handler:Twilio.IPMessaging.IChannelsInvoker, Twilio.IPMessaging.Android")]
		void LoadChannelsWithListener (global::Twilio.IPMessaging.ConstantsStatusListener p0);
	}
}
