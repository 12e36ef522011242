using System;
using Android.Runtime;

namespace Twilio.IPMessaging
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.twilio.ipmessaging']/interface[@name='Member']"
	[global::Android.Runtime.Register ("com/twilio/ipmessaging/Member", "", "Twilio.IPMessaging.IMemberInvoker")]
	public interface IMember : IJavaObject, IDisposable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.ipmessaging']/interface[@name='Member']/method[@name='getIdentity' and count(parameter)=0]"
		string Identity { [Register ("getIdentity", "()Ljava/lang/String;", "GetGetIdentityHandler:Twilio.IPMessaging.IMemberInvoker, Twilio.IPMessaging.Android")] get; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.ipmessaging']/interface[@name='Member']/method[@name='getLastConsumedMessageIndex' and count(parameter)=0]"
		Java.Lang.Long LastConsumedMessageIndex { [Register ("getLastConsumedMessageIndex", "()Ljava/lang/Long;", "GetGetLastConsumedMessageIndexHandler:Twilio.IPMessaging.IMemberInvoker, Twilio.IPMessaging.Android")] get; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.ipmessaging']/interface[@name='Member']/method[@name='getLastConsumptionTimestamp' and count(parameter)=0]"
		string LastConsumptionTimestamp { [Register ("getLastConsumptionTimestamp", "()Ljava/lang/String;", "GetGetLastConsumptionTimestampHandler:Twilio.IPMessaging.IMemberInvoker, Twilio.IPMessaging.Android")] get; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.ipmessaging']/interface[@name='Member']/method[@name='getSid' and count(parameter)=0]"
		string Sid { [Register ("getSid", "()Ljava/lang/String;", "GetGetSidHandler:Twilio.IPMessaging.IMemberInvoker, Twilio.IPMessaging.Android")] get; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.ipmessaging']/interface[@name='Member']/method[@name='getUserInfo' and count(parameter)=0]"
		global::Twilio.IPMessaging.IUserInfo UserInfo { [Register ("getUserInfo", "()Lcom/twilio/ipmessaging/UserInfo;", "GetGetUserInfoHandler:Twilio.IPMessaging.IMemberInvoker, Twilio.IPMessaging.Android")] get; }
	}
}
