/*
 * Abstract base of every message type, with static helpers that turn a message into XML text or
 * UTF-8 bytes and back again. The text helpers wrap the library's polymorphic writer or reader and
 * close it in a finally block. Any failure is rethrown as an Exception that keeps the original as
 * its inner exception. Subclasses supply the per-field work through the abstract Serialize and
 * Deserialize overloads.
 */
using System;
using System.Text;
using QUASAREL.Common.Serialization;

namespace QUASAREL.RC.CC.Messages
{
    public abstract class Message : ISerializable
    {
        public const string contentType = "application/QUASAREL.RC.CC.Messages.Message+xml"; 

        public static string ContentType
        {
            get { return contentType; }
        }

        public static string Serialize(Message message)
        {
            var xmlWriter = new XmlWriter();
            try
            {
                // The root name is the base type's full name, "QUASAREL.RC.CC.Messages.Message",
                // whatever the concrete subtype is.
                xmlWriter.WritePolymorphic(typeof(Message).ToString(), message);
            }
            catch (Exception e)
            {
                throw new Exception(String.Format("Failed to serialize {0}", typeof(Message).ToString()), e);
            }
            finally
            {
                xmlWriter.Close();
            }
            // Text is read only after Close, once the writer has finished.
            return xmlWriter.Text;
        }

        /// <summary>
        /// Produces the UTF-8 bytes of the text from Serialize, and wraps any failure again with
        /// the message's runtime type in the error text.
        /// </summary>
        public static byte[] SerializeToByteArray(Message message)
        {
            try
            {
                string text = Serialize(message);

                System.Text.UTF8Encoding encoding = new System.Text.UTF8Encoding();

                return encoding.GetBytes(text);
            }
            catch (Exception e)
            {
                throw new Exception(string.Format("Failed to serialize message type = {0}", message.GetType()), e);
            }
        }

        public static Message Deserialize(string messageXml)
        {
            XmlReader reader = new XmlReader(messageXml);

            Message message = null;
            
            try
            {
                // The as cast yields null instead of throwing when the object read is not a
                // Message, so callers can get null back.
                message = reader.ReadPolymorphic(typeof(Message).ToString()) as Message;
            }
            catch (Exception e)
            {
                // The error text includes the whole input XML along with the base type name.
                throw new Exception(String.Format("Failed to deserialize {0} {1}", typeof(Message).ToString(), messageXml), e);
            }
            finally
            {
                reader.Close();
            }

            return message;
        }

        public abstract void Serialize(XmlWriter xmlWriter);

        public abstract void Deserialize(XmlReader xmlReader);
    }
}
