// Part of the Mono.Android stand-in: the Java side of Twilio's Android chat SDK and of the chat service
// it talks to, for the 003 binding (Com.Twilio.Chat) as 002's TwilioMessenger calls it. Answered, in
// that order: ChatClient.setLogLevel, ChatClient.Properties.Builder and createProperties,
// ChatClient.create, getChannels, Channels.getChannel, Channel.addListener, join and getMessages,
// Message.options().withBody, Messages.sendMessage, and the getters the listeners read (Message author,
// body and date created, Member identity). Every other call throws NotSupportedException.
// A client's identity, and the channel it may open, are the ones its access token (a JWT from the
// chat-token endpoint of the backend replacement) was issued for; a channel it may not open gets no
// answer. The service keeps its channels in memory for the process: joining adds the identity to the
// members and tells the channel's other listeners (onMemberAdded); a sent message is kept and delivered
// to every listener of the channel (onMessageAdded) and to the sender's onSuccess. Callbacks run on the
// calling thread.
// Test-facing API: TwilioChatService.Restart() forgets every channel, as a new process would.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Newtonsoft.Json.Linq;

namespace Java.Interop
{
    public static class TwilioChatService
    {
        static readonly Dictionary<string, Room> rooms = new Dictionary<string, Room>();

        public static void Restart()
        {
            lock (rooms)
            {
                rooms.Clear();
            }
        }

        internal static Room RoomNamed(string uniqueName)
        {
            lock (rooms)
            {
                if (!rooms.TryGetValue(uniqueName, out Room room))
                {
                    room = rooms[uniqueName] = new Room();
                }
                return room;
            }
        }
    }

    // A channel of the service: its members' identities, its messages and the listeners of every client.
    sealed class Room
    {
        public readonly List<string> Members = new List<string>();
        public readonly List<TwilioChatJava.Message> Messages = new List<TwilioChatJava.Message>();
        public readonly List<(object Listener, TwilioChatJava.Client Client)> Listeners = new List<(object, TwilioChatJava.Client)>();

        public List<object> ListenersExcept(TwilioChatJava.Client client)
        {
            lock (this)
            {
                return Listeners.Where(l => l.Client != client).Select(l => l.Listener).ToList();
            }
        }
    }

    static class TwilioChatJava
    {
        const string Chat = "com/twilio/chat/";
        const string OnSuccess = "onSuccess";
        const string ResultSignature = "(Ljava/lang/Object;)V";

        internal sealed class Client
        {
            public Client(string token)
            {
                // The token's claims are its middle part, base64url-encoded JSON.
                string payload = token.Split('.')[1].Replace('-', '+').Replace('_', '/');
                var claims = JObject.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(payload.PadRight(payload.Length + (4 - payload.Length % 4) % 4, '='))));
                Identity = (string)claims["identity"];
                Grant = (string)claims["channelId"];
                Channels = new Channels { Client = this };
            }

            public string Identity { get; }

            public string Grant { get; }

            public Channels Channels { get; }

            // The granted channel, once it has been asked for.
            public Channel Opened;
        }

        internal sealed class Channels
        {
            public Client Client;
        }

        internal sealed class Channel
        {
            public Client Client;
            public Room Room;
            public Messages Messages;
        }

        internal sealed class Messages
        {
            public Channel Channel;
        }

        internal sealed class Options
        {
            public string Body;
        }

        internal sealed class Message
        {
            public string Author;
            public string Body;
            public string DateCreated;
        }

        sealed class Member
        {
            public string Identity;
        }

        sealed class Builder
        {
        }

        sealed class Properties
        {
        }

        internal static Dictionary<string, JavaRuntime.Member> Members()
        {
            return new Dictionary<string, JavaRuntime.Member>
            {
                [Chat + "ChatClient.setLogLevel.(I)V"] = (self, args) => null,
                [Chat + "ChatClient$Properties$Builder.<init>.()V"] = (self, args) => new Builder(),
                [Chat + "ChatClient$Properties$Builder.createProperties.()Lcom/twilio/chat/ChatClient$Properties;"] = (self, args) => new Properties(),
                [Chat + "ChatClient.create.(Landroid/content/Context;Ljava/lang/String;Lcom/twilio/chat/ChatClient$Properties;Lcom/twilio/chat/CallbackListener;)V"] = (self, args) =>
                {
                    JavaRuntime.CallBack(args[3], OnSuccess, ResultSignature, new Client((string)args[1]));
                    return null;
                },
                [Chat + "ChatClient.getChannels.()Lcom/twilio/chat/Channels;"] = (self, args) => ((Client)self).Channels,
                [Chat + "Channels.getChannel.(Ljava/lang/String;Lcom/twilio/chat/CallbackListener;)V"] = (self, args) =>
                {
                    Client client = ((Channels)self).Client;
                    string uniqueName = (string)args[0];
                    if (uniqueName == client.Grant)
                    {
                        lock (client)
                        {
                            if (client.Opened == null)
                            {
                                client.Opened = new Channel { Client = client, Room = TwilioChatService.RoomNamed(uniqueName) };
                                client.Opened.Messages = new Messages { Channel = client.Opened };
                            }
                        }
                        JavaRuntime.CallBack(args[1], OnSuccess, ResultSignature, client.Opened);
                    }
                    return null;
                },
                [Chat + "Channel.addListener.(Lcom/twilio/chat/ChannelListener;)V"] = (self, args) =>
                {
                    var channel = (Channel)self;
                    lock (channel.Room)
                    {
                        if (!channel.Room.Listeners.Any(l => l.Listener == args[0]))
                        {
                            channel.Room.Listeners.Add((args[0], channel.Client));
                        }
                    }
                    return null;
                },
                [Chat + "Channel.join.(Lcom/twilio/chat/StatusListener;)V"] = (self, args) =>
                {
                    var channel = (Channel)self;
                    bool added;
                    lock (channel.Room)
                    {
                        added = !channel.Room.Members.Contains(channel.Client.Identity);
                        if (added)
                        {
                            channel.Room.Members.Add(channel.Client.Identity);
                        }
                    }
                    if (added)
                    {
                        foreach (object listener in channel.Room.ListenersExcept(channel.Client))
                        {
                            JavaRuntime.CallBack(listener, "onMemberAdded", "(Lcom/twilio/chat/Member;)V", new Member { Identity = channel.Client.Identity });
                        }
                    }
                    JavaRuntime.CallBack(args[0], OnSuccess, "()V");
                    return null;
                },
                [Chat + "Channel.getMessages.()Lcom/twilio/chat/Messages;"] = (self, args) => ((Channel)self).Messages,
                [Chat + "Message.options.()Lcom/twilio/chat/Message$Options;"] = (self, args) => new Options(),
                [Chat + "Message$Options.withBody.(Ljava/lang/String;)Lcom/twilio/chat/Message$Options;"] = (self, args) =>
                {
                    ((Options)self).Body = (string)args[0];
                    return self;
                },
                [Chat + "Messages.sendMessage.(Lcom/twilio/chat/Message$Options;Lcom/twilio/chat/CallbackListener;)V"] = (self, args) =>
                {
                    Channel channel = ((Messages)self).Channel;
                    var message = new Message
                    {
                        Author = channel.Client.Identity,
                        Body = ((Options)args[0]).Body,
                        DateCreated = DateTime.UtcNow.ToString("yyyy-MM-dd'T'HH:mm:ss.fff'Z'", CultureInfo.InvariantCulture),
                    };
                    lock (channel.Room)
                    {
                        channel.Room.Messages.Add(message);
                    }
                    foreach (object listener in channel.Room.ListenersExcept(null))
                    {
                        JavaRuntime.CallBack(listener, "onMessageAdded", "(Lcom/twilio/chat/Message;)V", message);
                    }
                    JavaRuntime.CallBack(args[1], OnSuccess, ResultSignature, message);
                    return null;
                },
                [Chat + "Message.getAuthor.()Ljava/lang/String;"] = (self, args) => ((Message)self).Author,
                [Chat + "Message.getMessageBody.()Ljava/lang/String;"] = (self, args) => ((Message)self).Body,
                [Chat + "Message.getDateCreated.()Ljava/lang/String;"] = (self, args) => ((Message)self).DateCreated,
                [Chat + "Member.getIdentity.()Ljava/lang/String;"] = (self, args) => ((Member)self).Identity,
            };
        }
    }
}
