using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Twilio.IPMessaging
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.twilio.ipmessaging']/interface[@name='Channel']"
	[global::Android.Runtime.Register ("com/twilio/ipmessaging/Channel", "", "Twilio.IPMessaging.IChannelInvoker")]
	public interface IChannel : IJavaObject, IDisposable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.ipmessaging']/interface[@name='Channel']/method[@name='getAttributes' and count(parameter)=0]"
		System.Collections.Generic.IDictionary<string, string> Attributes { [Register ("getAttributes", "()Ljava/util/Map;", "GetGetAttributesHandler:Twilio.IPMessaging.IChannelInvoker, Twilio.IPMessaging.Android")] get; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.ipmessaging']/interface[@name='Channel']/method[@name='declineInvitation' and count(parameter)=1 and parameter[1][@type='com.twilio.ipmessaging.Constants.StatusListener']]"
		[Register ("declineInvitation", "(Lcom/twilio/ipmessaging/Constants$StatusListener;)V", "GetDeclineInvitation_Lcom_twilio_ipmessaging_Constants_StatusListener_Handler:Twilio.IPMessaging.IChannelInvoker, Twilio.IPMessaging.Android")]
		void DeclineInvitation (global::Twilio.IPMessaging.ConstantsStatusListener p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.ipmessaging']/interface[@name='Channel']/method[@name='destroy' and count(parameter)=1 and parameter[1][@type='com.twilio.ipmessaging.Constants.StatusListener']]"
		[Register ("destroy", "(Lcom/twilio/ipmessaging/Constants$StatusListener;)V", "GetDestroy_Lcom_twilio_ipmessaging_Constants_StatusListener_Handler:Twilio.IPMessaging.IChannelInvoker, Twilio.IPMessaging.Android")]
		void Destroy (global::Twilio.IPMessaging.ConstantsStatusListener p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.ipmessaging']/interface[@name='Channel']/method[@name='getFriendlyName' and count(parameter)=0]"
		string FriendlyName { [Register ("getFriendlyName", "()Ljava/lang/String;", "GetGetFriendlyNameHandler:Twilio.IPMessaging.IChannelInvoker, Twilio.IPMessaging.Android")] get; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.ipmessaging']/interface[@name='Channel']/method[@name='getListener' and count(parameter)=0]"
		global::Twilio.IPMessaging.IChannelListener Listener { [Register ("getListener", "()Lcom/twilio/ipmessaging/ChannelListener;", "GetGetListenerHandler:Twilio.IPMessaging.IChannelInvoker, Twilio.IPMessaging.Android")] get; [Register ("setListener", "(Lcom/twilio/ipmessaging/ChannelListener;)V", "GetSetListener_Lcom_twilio_ipmessaging_ChannelListener_Handler:Twilio.IPMessaging.IChannelInvoker, Twilio.IPMessaging.Android")] set; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.ipmessaging']/interface[@name='Channel']/method[@name='getMembers' and count(parameter)=0]"
		global::Twilio.IPMessaging.IMembers Members { [Register ("getMembers", "()Lcom/twilio/ipmessaging/Members;", "GetGetMembersHandler:Twilio.IPMessaging.IChannelInvoker, Twilio.IPMessaging.Android")] get; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.ipmessaging']/interface[@name='Channel']/method[@name='getMessages' and count(parameter)=0]"
		global::Twilio.IPMessaging.IMessages Messages { [Register ("getMessages", "()Lcom/twilio/ipmessaging/Messages;", "GetGetMessagesHandler:Twilio.IPMessaging.IChannelInvoker, Twilio.IPMessaging.Android")] get; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.ipmessaging']/interface[@name='Channel']/method[@name='join' and count(parameter)=1 and parameter[1][@type='com.twilio.ipmessaging.Constants.StatusListener']]"
		[Register ("join", "(Lcom/twilio/ipmessaging/Constants$StatusListener;)V", "GetJoin_Lcom_twilio_ipmessaging_Constants_StatusListener_Handler:Twilio.IPMessaging.IChannelInvoker, Twilio.IPMessaging.Android")]
		void Join (global::Twilio.IPMessaging.ConstantsStatusListener p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.ipmessaging']/interface[@name='Channel']/method[@name='leave' and count(parameter)=1 and parameter[1][@type='com.twilio.ipmessaging.Constants.StatusListener']]"
		[Register ("leave", "(Lcom/twilio/ipmessaging/Constants$StatusListener;)V", "GetLeave_Lcom_twilio_ipmessaging_Constants_StatusListener_Handler:Twilio.IPMessaging.IChannelInvoker, Twilio.IPMessaging.Android")]
		void Leave (global::Twilio.IPMessaging.ConstantsStatusListener p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.ipmessaging']/interface[@name='Channel']/method[@name='setAttributes' and count(parameter)=2 and parameter[1][@type='java.util.Map'] and parameter[2][@type='com.twilio.ipmessaging.Constants.StatusListener']]"
		[Register ("setAttributes", "(Ljava/util/Map;Lcom/twilio/ipmessaging/Constants$StatusListener;)V", "GetSetAttributes_Ljava_util_Map_Lcom_twilio_ipmessaging_Constants_StatusListener_Handler:Twilio.IPMessaging.IChannelInvoker, Twilio.IPMessaging.Android")]
		void SetAttributes (System.Collections.Generic.IDictionary<string, string> p0, global::Twilio.IPMessaging.ConstantsStatusListener p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.ipmessaging']/interface[@name='Channel']/method[@name='setFriendlyName' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.twilio.ipmessaging.Constants.StatusListener']]"
		[Register ("setFriendlyName", "(Ljava/lang/String;Lcom/twilio/ipmessaging/Constants$StatusListener;)V", "GetSetFriendlyName_Ljava_lang_String_Lcom_twilio_ipmessaging_Constants_StatusListener_Handler:Twilio.IPMessaging.IChannelInvoker, Twilio.IPMessaging.Android")]
		void SetFriendlyName (string p0, global::Twilio.IPMessaging.ConstantsStatusListener p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.ipmessaging']/interface[@name='Channel']/method[@name='setUniqueName' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.twilio.ipmessaging.Constants.StatusListener']]"
		[Register ("setUniqueName", "(Ljava/lang/String;Lcom/twilio/ipmessaging/Constants$StatusListener;)V", "GetSetUniqueName_Ljava_lang_String_Lcom_twilio_ipmessaging_Constants_StatusListener_Handler:Twilio.IPMessaging.IChannelInvoker, Twilio.IPMessaging.Android")]
		void SetUniqueName (string p0, global::Twilio.IPMessaging.ConstantsStatusListener p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.ipmessaging']/interface[@name='Channel']/method[@name='getSid' and count(parameter)=0]"
		string Sid { [Register ("getSid", "()Ljava/lang/String;", "GetGetSidHandler:Twilio.IPMessaging.IChannelInvoker, Twilio.IPMessaging.Android")] get; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.ipmessaging']/interface[@name='Channel']/method[@name='getStatus' and count(parameter)=0]"
		global::Twilio.IPMessaging.ChannelChannelStatus Status { [Register ("getStatus", "()Lcom/twilio/ipmessaging/Channel$ChannelStatus;", "GetGetStatusHandler:Twilio.IPMessaging.IChannelInvoker, Twilio.IPMessaging.Android")] get; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.ipmessaging']/interface[@name='Channel']/method[@name='getType' and count(parameter)=0]"
		global::Twilio.IPMessaging.ChannelChannelType Type { [Register ("getType", "()Lcom/twilio/ipmessaging/Channel$ChannelType;", "GetGetTypeHandler:Twilio.IPMessaging.IChannelInvoker, Twilio.IPMessaging.Android")] get; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.ipmessaging']/interface[@name='Channel']/method[@name='getUniqueName' and count(parameter)=0]"
		string UniqueName { [Register ("getUniqueName", "()Ljava/lang/String;", "GetGetUniqueNameHandler:Twilio.IPMessaging.IChannelInvoker, Twilio.IPMessaging.Android")] get; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.ipmessaging']/interface[@name='Channel']/method[@name='typing' and count(parameter)=0]"
		[Register ("typing", "()V", "GetTypingHandler:Twilio.IPMessaging.IChannelInvoker, Twilio.IPMessaging.Android")]
		void Typing ();
	}
}
