// Stand-in for the Lync client and its SDK (Microsoft.Lync.Model), with the members the project
// calls: the signed-in user, the conversation that hosts the extension with its participants, the
// context data it receives and sends (each message sent is printed as one line), and the
// conversation window.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.Lync.Model.Extensibility;

namespace Microsoft.Lync.Model
{
    public enum ContactInformationType { DisplayName }

    public class Contact
    {
        private readonly string displayName;

        internal Contact(string uri, string displayName)
        {
            Uri = uri;
            this.displayName = displayName;
        }

        public string Uri { get; private set; }

        public object GetContactInformation(ContactInformationType contactInformationType)
        {
            return displayName;
        }
    }

    public class Self
    {
        internal Self(Contact contact) { Contact = contact; }

        public Contact Contact { get; private set; }
    }

    public class Participant
    {
        internal Participant(Contact contact, bool isSelf)
        {
            Contact = contact;
            IsSelf = isSelf;
        }

        public Contact Contact { get; private set; }

        public bool IsSelf { get; private set; }
    }

    public class LyncClient
    {
        private static LyncClient client;
        private static Conversation.Conversation hosting;

        private LyncClient(Self self) { Self = self; }

        public Self Self { get; private set; }

        /// <summary>Host side: the user signed in to the client, in a conversation with one other participant.</summary>
        public static void SignIn(string displayName, string otherParticipantUri)
        {
            // In this stub the signed-in user's contact has a null Uri, unlike Lync, where every
            // contact carries its SIP URI. The other participant's URI also serves as its display
            // name.
            var self = new Contact(null, displayName);
            client = new LyncClient(new Self(self));
            hosting = new Conversation.Conversation(new[] { new Participant(self, true), new Participant(new Contact(otherParticipantUri, otherParticipantUri), false) });
        }

        public static LyncClient GetClient() { return client; }

        public static Automation GetAutomation() { return new Automation(); }

        public static object GetHostingConversation() { return hosting; }
    }
}

namespace Microsoft.Lync.Model.Extensibility
{
    public class Automation
    {
        public ConversationWindow GetConversationWindow(Conversation.Conversation conversation) { return new ConversationWindow(); }
    }

    public class ConversationWindow
    {
        public void Close() { Console.WriteLine("Conversation window closed"); }
    }
}

namespace Microsoft.Lync.Model.Conversation
{
    public class ContextEventArgs : EventArgs
    {
        internal ContextEventArgs(string applicationId, string contextDataType, string contextData)
        {
            ApplicationId = applicationId;
            ContextDataType = contextDataType;
            ContextData = contextData;
        }

        public string ApplicationId { get; private set; }
        public string ContextDataType { get; private set; }
        public string ContextData { get; private set; }
    }

    public class Conversation
    {
        internal Conversation(IList<Participant> participants) { Participants = participants; }

        public IList<Participant> Participants { get; private set; }

        public event EventHandler<ContextEventArgs> ContextDataReceived;

        /// <summary>Host side: context data arriving from the contact-centre server.</summary>
        public void ReceiveContextData(string applicationId, string contextDataType, string contextData)
        {
            if (null != ContextDataReceived) ContextDataReceived(this, new ContextEventArgs(applicationId, contextDataType, contextData));
        }

        /// <summary>
        /// Nothing is sent in this stub: the data is printed and the callback runs at once, before
        /// this returns, unlike Lync, which completes the send asynchronously.
        /// </summary>
        public IAsyncResult BeginSendContextData(string applicationId, string contextType, string contextData, AsyncCallback callback, object state)
        {
            Console.WriteLine("Context sent: " + contextType + " " + Regex.Replace(contextData ?? "", @">\s+<", "><").Trim());
            Task task = Task.FromResult(state);
            if (null != callback) callback(task);
            return task;
        }

        public void EndSendContextData(IAsyncResult asyncResult)
        {
        }
    }
}
