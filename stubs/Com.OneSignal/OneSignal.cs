// Stand-in for the Com.OneSignal package (push): called members only. It keeps the handlers and tags it is given;
// no notification arrives by itself.
// Test-facing API, on OneSignal.Current:
//   Tags                 the tags sent (SendTag adds or replaces, DeleteTag removes)
//   AppId, Initialized   what StartInit was given, and whether EndInit has run
//   RegisteredForPush    whether RegisterForPushNotifications was called
//   DeliverOpened(result), DeliverReceived(notification)   run the kept handlers, as a tapped or arriving notification
using System;
using System.Collections.Generic;
using Com.OneSignal.Abstractions;

namespace Com.OneSignal
{
    public class OneSignal
    {
        public static OneSignal Current { get; } = new OneSignal();

        readonly object gate = new object();
        bool consentRequired;
        bool consentGiven;
        Action<OSNotificationOpenedResult> openedHandler;
        Action<OSNotification> receivedHandler;

        public Dictionary<string, string> Tags { get; } = new Dictionary<string, string>();
        public string AppId { get; private set; }
        public bool Initialized { get; private set; }
        public bool RegisteredForPush { get; private set; }

        public Builder StartInit(string appId)
        {
            AppId = appId;
            return new Builder(this);
        }

        /// <summary>
        /// The stub ignores both levels, whereas the OneSignal SDK uses them to set its log and
        /// on-screen alert verbosity.
        /// </summary>
        public void SetLogLevel(LOG_LEVEL logLevel, LOG_LEVEL visualLevel)
        {
        }

        /// <summary>
        /// The stub only sets a flag, whereas the OneSignal SDK asks the user for push permission
        /// on iOS.
        /// </summary>
        public void RegisterForPushNotifications()
        {
            RegisteredForPush = true;
        }

        /// <summary>
        /// The stub keeps the tag only in the local dictionary, whereas the OneSignal SDK sends it
        /// to the OneSignal service for this device.
        /// </summary>
        public void SendTag(string key, string value)
        {
            lock (gate)
            {
                Tags[key] = value;
            }
        }

        public void DeleteTag(string key)
        {
            lock (gate)
            {
                Tags.Remove(key);
            }
        }

        public void SetRequiresUserPrivacyConsent(bool required)
        {
            consentRequired = required;
        }

        public void UserDidProvidePrivacyConsent(bool granted)
        {
            consentGiven = granted;
        }

        // True while consent is required and has not been given.
        public bool RequiresUserPrivacyConsent()
        {
            return consentRequired && !consentGiven;
        }

        public void DeliverOpened(OSNotificationOpenedResult result)
        {
            openedHandler?.Invoke(result);
        }

        public void DeliverReceived(OSNotification notification)
        {
            receivedHandler?.Invoke(notification);
        }

        public class Builder
        {
            readonly OneSignal owner;
            Action<OSNotificationOpenedResult> opened;
            Action<OSNotification> received;

            internal Builder(OneSignal owner)
            {
                this.owner = owner;
            }

            public Dictionary<string, bool> SettingsGiven { get; private set; }
            public OSInFocusDisplayOption DisplayOption { get; private set; }

            public Builder Settings(Dictionary<string, bool> settings)
            {
                SettingsGiven = settings;
                return this;
            }

            public Builder InFocusDisplaying(OSInFocusDisplayOption option)
            {
                DisplayOption = option;
                return this;
            }

            public Builder HandleNotificationOpened(Action<OSNotificationOpenedResult> handler)
            {
                opened = handler;
                return this;
            }

            public Builder HandleNotificationReceived(Action<OSNotification> handler)
            {
                received = handler;
                return this;
            }

            /// <summary>
            /// The stub only installs the handlers and sets Initialized, whereas the OneSignal SDK
            /// starts up and registers the device with its service at this point.
            /// </summary>
            public void EndInit()
            {
                owner.openedHandler = opened;
                owner.receivedHandler = received;
                owner.Initialized = true;
            }
        }
    }
}

namespace Com.OneSignal.Abstractions
{
    public enum LOG_LEVEL
    {
        NONE,
        FATAL,
        ERROR,
        WARN,
        INFO,
        DEBUG,
        VERBOSE
    }

    public enum OSInFocusDisplayOption
    {
        None,
        InAppAlert,
        Notification
    }

    public class OSNotificationPayload
    {
        public string title;
        public string body;
        public Dictionary<string, object> additionalData;
    }

    public class OSNotification
    {
        public OSNotificationPayload payload;
    }

    public class OSNotificationOpenedResult
    {
        public OSNotification notification;
    }
}
