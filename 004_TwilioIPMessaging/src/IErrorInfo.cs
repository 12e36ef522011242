using System;
using Android.Runtime;

namespace Twilio.IPMessaging
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.twilio.ipmessaging']/interface[@name='ErrorInfo']"
	[global::Android.Runtime.Register ("com/twilio/ipmessaging/ErrorInfo", "", "Twilio.IPMessaging.IErrorInfoInvoker")]
	public interface IErrorInfo : IJavaObject, IDisposable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.ipmessaging']/interface[@name='ErrorInfo']/method[@name='getErrorCode' and count(parameter)=0]"
		int ErrorCode { [Register ("getErrorCode", "()I", "GetGetErrorCodeHandler:Twilio.IPMessaging.IErrorInfoInvoker, Twilio.IPMessaging.Android")] get; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.ipmessaging']/interface[@name='ErrorInfo']/method[@name='getErrorText' and count(parameter)=0]"
		string ErrorText { [Register ("getErrorText", "()Ljava/lang/String;", "GetGetErrorTextHandler:Twilio.IPMessaging.IErrorInfoInvoker, Twilio.IPMessaging.Android")] get; }
	}
}
