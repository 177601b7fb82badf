/*
 * Closes the Lync conversation window that shows a given conversation, found through the Lync
 * client automation object.
 */
namespace QUASAREL.RC.CommunicatorContext.Common
{
	public class ConversationWnd
	{
		public static void Close(Microsoft.Lync.Model.Conversation.Conversation conversation)
		{
			var convWindow = Microsoft.Lync.Model.LyncClient.GetAutomation().GetConversationWindow(conversation);

			convWindow.Close();
		}
	}
}
