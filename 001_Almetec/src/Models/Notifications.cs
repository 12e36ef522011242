using System.Collections.Generic;

namespace Almetec.Models
{
    public class NotificationsRoot
    {
        public List<Message> Messages { get; set; }
    }

    public class Message
    {
        public string Title { get; set; }
        public string Desc { get; set; }

        /// <summary>
        /// A web address, or the id of a video in the program.
        /// </summary>
        public string Link { get; set; }
        public string Sent { get; set; }
    }

    public class CheckinMessage
    {
        public string ClassName { get; set; }
        public string Sent { get; set; }
    }
}
