// Stand-in for the Xam.Plugins.Messaging package: called members only. Calls and e-mails are recorded, not sent.
// Test-facing API, on CrossMessaging.Current:
//   PhoneDialer.Calls (Number, Name), PhoneDialer.CanMakePhoneCall (settable, default true)
//   EmailMessenger.Emails (To, Subject, Message), EmailMessenger.CanSendEmail (settable, default true)
using System.Collections.Generic;

namespace Plugin.Messaging
{
    public static class CrossMessaging
    {
        public static MessagingImplementation Current { get; } = new MessagingImplementation();
    }

    public class MessagingImplementation
    {
        public PhoneCallTask PhoneDialer { get; } = new PhoneCallTask();
        public EmailTask EmailMessenger { get; } = new EmailTask();
    }

    public class PhoneCallRequest
    {
        public string Number { get; set; }
        public string Name { get; set; }
    }

    public class EmailRequest
    {
        public string To { get; set; }
        public string Subject { get; set; }
        public string Message { get; set; }
    }

    public class PhoneCallTask
    {
        public bool CanMakePhoneCall { get; set; } = true;
        public List<PhoneCallRequest> Calls { get; } = new List<PhoneCallRequest>();

        /// <summary>
        /// The request is recorded even when CanMakePhoneCall has been set to false; the flag only
        /// answers the app's own check.
        /// </summary>
        public void MakePhoneCall(string number, string name = null)
        {
            lock (Calls)
            {
                Calls.Add(new PhoneCallRequest { Number = number, Name = name });
            }
        }
    }

    public class EmailTask
    {
        public bool CanSendEmail { get; set; } = true;
        public List<EmailRequest> Emails { get; } = new List<EmailRequest>();

        public void SendEmail(string to, string subject, string message)
        {
            lock (Emails)
            {
                Emails.Add(new EmailRequest { To = to, Subject = subject, Message = message });
            }
        }
    }
}
