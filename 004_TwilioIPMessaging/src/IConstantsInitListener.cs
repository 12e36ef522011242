using System;
using Android.Runtime;

namespace Twilio.IPMessaging
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.twilio.ipmessaging']/interface[@name='Constants.InitListener']"
	[global::Android.Runtime.Register ("com/twilio/ipmessaging/Constants$InitListener", "", "Twilio.IPMessaging.IConstantsInitListenerInvoker")]
	public interface IConstantsInitListener : IJavaObject, IDisposable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.ipmessaging']/interface[@name='Constants.InitListener']/method[@name='onError' and count(parameter)=1 and parameter[1][@type='java.lang.Exception']]"
		[Register ("onError", "(Ljava/lang/Exception;)V", "GetOnError_Ljava_lang_Exception_Handler:Twilio.IPMessaging.IConstantsInitListenerInvoker, Twilio.IPMessaging.Android")]
		void OnError (Java.Lang.Exception p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.ipmessaging']/interface[@name='Constants.InitListener']/method[@name='onInitialized' and count(parameter)=0]"
		[Register ("onInitialized", "()V", "GetOnInitializedHandler:Twilio.IPMessaging.IConstantsInitListenerInvoker, Twilio.IPMessaging.Android")]
		void OnInitialized ();
	}
}
