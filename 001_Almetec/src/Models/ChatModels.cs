/*
 * Data shapes for chat: a group with its channel identifiers, push opt-in flag and members, a
 * member known only by email, and one message as the chat list shows it.
 */
using System;
using System.Collections.Generic;

namespace Almetec.Models
{
    public class ChatGroup
    {
        public int ChatGroupId { get; set; }
        public string GroupName { get; set; }
        public string Sid { get; set; }
        public string Topic { get; set; }

        /// <summary>
        /// The chat channel's unique name.
        /// </summary>
        public string UniqueName { get; set; }
        public bool PushMsgOptedIn { get; set; }
        public string SupportEmail { get; set; }
        public List<ChatUser> UsersInTheGroup { get; set; }
    }

    public class ChatUser
    {
        /// <summary>
        /// GetChatGroupAsync sends this kind of value as its otherUserId query parameter.
        /// </summary>
        public string Email { get; set; }
    }

    public class ChatMessage
    {
        public string Text { get; set; }
        public string ProfileId { get; set; }
        public string FromUser { get; set; }
        public string AttachementUrl { get; set; }
        public bool IsIncoming { get; set; }
        public DateTime MessageDateTime { get; set; }
    }
}
