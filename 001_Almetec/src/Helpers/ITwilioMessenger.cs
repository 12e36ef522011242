using System;
using System.Threading.Tasks;
using Almetec.Models;

namespace Almetec.Helpers
{
    /// <summary>
    /// Interface for classes that define the <see cref="ITwilioMessenger"/> contract.
    /// </summary>
    /// <description>All platform-specific messenging classes, i.e Android, iOS, etc., should implement <see cref="ITwilioMessenger"/>.</description>
    public interface ITwilioMessenger
    {
        /// <summary>
        /// Initializes the Twilio Client, generates the accessToken, and joins/creates the chat room.
        /// </summary>
        /// <remarks>This method needs to be overriden on the platform-specific class that will implement this interface</remarks>
        /// <returns>A task that can be awaited to verify initialization process was performed successfully.</returns>
        /// <param name="group">A chat group model instance. Could be null</param>
        /// <param name="authToken">Authentication token for am http request compliant to JSON Web Token RFC http://tools.ietf.org/html/draft-ietf-oauth-json-web-token-11</param>
        Task<bool> InitializeAsync(ChatGroup group, string authToken);

        /// <summary>
        /// Sends a <see cref="ChatMessage"/> to the currently joined chat room.
        /// </summary>
        /// <param name="text">The message text</param>
        /// <param name="profileId">The Profile id of the logged on profile</param>
        /// <param name="fromUser">The name of the sending user.</param>
        void SendMessage(string text, string profileId, string fromUser);

        /// <summary>
        /// Gets or sets an action to handle when a new message is added to the remote chat system.
        /// </summary>
        /// <remarks>
        /// <para>The class assigning this action should register the MessagedAdded listener as soon as the Twilio Client is initialized, not after the LoadChat endpoint is called.</para>
        /// </remarks>
        /// <value>The action.</value>
        Action<ChatMessage> MessageAddedOld { get; set; }

       
    }

}
