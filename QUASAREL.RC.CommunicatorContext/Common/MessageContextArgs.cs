/*
 * Event arguments that pair a Lync context event with the Message deserialized from its context
 * data.
 */
using System;
using Microsoft.Lync.Model.Conversation;
using QUASAREL.RC.CC.Messages;
using QUASAREL.Common;

namespace QUASAREL.RC.CommunicatorContext.Common
{
	public class MessageContextArgs : EventArgs
	{
		public ContextEventArgs LyncContextEventArgs { get; private set; }
		public Message Message { get; private set; }

		public MessageContextArgs(ContextEventArgs lyncContextEventArgs)
		{
			Verify.Reference(lyncContextEventArgs, "lyncContextEventArgs");
			this.LyncContextEventArgs = lyncContextEventArgs;
			// The message is deserialized once here, so any exception from Message.Deserialize
			// comes out of the constructor.
			this.Message = Message.Deserialize(lyncContextEventArgs.ContextData);
		}
	}
}
