/*
 * Maps Java class names in two packages to the managed binding types, so the runtime can wrap a
 * Java object with the matching managed class. RegisterPackages gives TypeManager the two package
 * prefixes along with one lookup delegate for each. On its first call, each delegate builds a
 * table of "java/Name:Managed.Name" strings. Lookup then asks TypeManager.LookupTypeMapping for
 * the managed name and resolves it with Type.GetType.
 */
using System;
using Android.Runtime;

namespace Java.Interop {
	internal class __TypeRegistrations {

		/// <summary>
		/// Both tables are null until the first lookup for their package; each is built then and
		/// reused by later calls.
		/// </summary>
		static string[] package_com_twilio_ipmessaging_mappings;
		static string[] package_com_twilio_ipmessaging_impl_mappings;

		public static void RegisterPackages ()
		{
			// The prefix array and the converter array are paired by index, so the first prefix
			// uses the first converter and the second prefix uses the second; a new package needs
			// an entry in both arrays at the same position.
			TypeManager.RegisterPackages (
					new[]{
						"com/twilio/ipmessaging",
						"com/twilio/ipmessaging/impl"
					},
					new Converter<string, Type> [] {
						(typeName) => lookup_com_twilio_ipmessaging_package (typeName),
						(typeName) => lookup_com_twilio_ipmessaging_impl_package (typeName)
				});
		}

		static Type Lookup (string[] mappings, string javaType)
		{
			string managedType = TypeManager.LookupTypeMapping (mappings, javaType);
			// A Java name with no entry in the table gives null here, and Type.GetType is not
			// called.
			if (managedType == null) {
				return null;
			}
			// The managed name carries no assembly name, so Type.GetType resolves it only from the
			// assemblies it searches by default and returns null when it finds nothing.
			return Type.GetType (managedType);
		}

		static Type lookup_com_twilio_ipmessaging_package (string klass)
		{
			if (package_com_twilio_ipmessaging_mappings == null) {
				// A '$' in the Java half marks a nested Java class; for example,
				// Channel$ChannelStatus maps to the flattened managed name ChannelChannelStatus.
				package_com_twilio_ipmessaging_mappings = new string[]{
					"com/twilio/ipmessaging/Channel$ChannelStatus:Twilio.IPMessaging.ChannelChannelStatus",
					"com/twilio/ipmessaging/Channel$ChannelType:Twilio.IPMessaging.ChannelChannelType",
					"com/twilio/ipmessaging/Constants$CreateChannelListener:Twilio.IPMessaging.ConstantsCreateChannelListener",
					"com/twilio/ipmessaging/Constants$StatusListener:Twilio.IPMessaging.ConstantsStatusListener",
					"com/twilio/ipmessaging/TwilioIPMessagingClientService:Twilio.IPMessaging.TwilioIPMessagingClientService",
					"com/twilio/ipmessaging/TwilioIPMessagingClientService$TwilioBinder:Twilio.IPMessaging.TwilioIPMessagingClientService/TwilioBinder",
					"com/twilio/ipmessaging/TwilioIPMessagingSDK:Twilio.IPMessaging.TwilioIPMessagingSDK",
					"com/twilio/ipmessaging/Version:Twilio.IPMessaging.Version"
				};
			}
			return Lookup (package_com_twilio_ipmessaging_mappings, klass);
		}

		static Type lookup_com_twilio_ipmessaging_impl_package (string klass)
		{
			if (package_com_twilio_ipmessaging_impl_mappings == null) {
				// Same entry format for the impl package, where a '$' nested Java class maps to a
				// managed name with a '/' separator.
				package_com_twilio_ipmessaging_impl_mappings = new string[]{
					"com/twilio/ipmessaging/impl/ChannelImpl:Twilio.IPMessaging.Impl.ChannelImpl",
					"com/twilio/ipmessaging/impl/ChannelsImpl:Twilio.IPMessaging.Impl.ChannelsImpl",
					"com/twilio/ipmessaging/impl/ChannelsImpl$GetChannelsTask:Twilio.IPMessaging.Impl.ChannelsImpl/GetChannelsTask",
					"com/twilio/ipmessaging/impl/ErrorInfoImpl:Twilio.IPMessaging.Impl.ErrorInfoImpl",
					"com/twilio/ipmessaging/impl/IPMessagingClientListenerInternal:Twilio.IPMessaging.Impl.IPMessagingClientListenerInternal",
					"com/twilio/ipmessaging/impl/Logger:Twilio.IPMessaging.Impl.Logger",
					"com/twilio/ipmessaging/impl/MemberImpl:Twilio.IPMessaging.Impl.MemberImpl",
					"com/twilio/ipmessaging/impl/MembersImpl:Twilio.IPMessaging.Impl.MembersImpl",
					"com/twilio/ipmessaging/impl/MessageImpl:Twilio.IPMessaging.Impl.MessageImpl",
					"com/twilio/ipmessaging/impl/MessagesImpl:Twilio.IPMessaging.Impl.MessagesImpl",
					"com/twilio/ipmessaging/impl/TwilioIPMessagingClientImpl:Twilio.IPMessaging.Impl.TwilioIPMessagingClientImpl",
					"com/twilio/ipmessaging/impl/TwilioIpMessagingClientServiceImpl:Twilio.IPMessaging.Impl.TwilioIpMessagingClientServiceImpl",
					"com/twilio/ipmessaging/impl/TwilioIpMessagingClientServiceImpl$ConnectivityReceiver:Twilio.IPMessaging.Impl.TwilioIpMessagingClientServiceImpl/ConnectivityReceiver",
					"com/twilio/ipmessaging/impl/TwilioIPMessagingSDKImpl:Twilio.IPMessaging.Impl.TwilioIPMessagingSDKImpl",
					"com/twilio/ipmessaging/impl/TwilioIPMessagingSDKImpl$State:Twilio.IPMessaging.Impl.TwilioIPMessagingSDKImpl/State",
					"com/twilio/ipmessaging/impl/UserInfoImpl:Twilio.IPMessaging.Impl.UserInfoImpl",
					"com/twilio/ipmessaging/impl/Utils:Twilio.IPMessaging.Impl.Utils"
				};
			}
			return Lookup (package_com_twilio_ipmessaging_impl_mappings, klass);
		}
	}
}
