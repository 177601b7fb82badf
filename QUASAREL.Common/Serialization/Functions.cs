/*
 * Round-trips objects through XML text with XmlSerializer: SerializeToString writes to a memory
 * stream and reads it back, ToXDocument parses that text, and Deserialize<T> rebuilds an object
 * from text. Any failure is rethrown as a general Exception naming the type, with the
 * deserialization message also containing the whole input XML, and the original exception kept as
 * inner.
 */
using System;
using System.IO;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace QUASAREL.Common.Serialization
{
    public static class Functions
    {
        /// <summary>
        /// Serialize an object instance to a string containing Xml data
        /// </summary>
        public static string SerializeToString(object data)
        {
            MemoryStream ms = new MemoryStream();
            StreamReader sr = null;
            string xml = null;
            try
            {
                // The serializer is built from the runtime type, so a derived object is written
                // with its own members.
                XmlSerializer serializer = new XmlSerializer(data.GetType());
                serializer.Serialize(ms, data);
                ms.Flush();
                // Rewinding is required; left at the end, the reader would return an empty string.
                ms.Position = 0;
                sr = new StreamReader(ms);
                xml = sr.ReadToEnd();
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Failed to serialize data type = {0}", data.GetType()), ex);
            }
            finally
            {
                // The finally block closes the stream on both success and failure.
                ms.Close();
                if (null != sr)
                    sr.Close();
            }
            return xml;
        }

        /// <summary>
        /// Serialize an object instance to an XDocument
        /// </summary>
        public static XDocument ToXDocument(object data)
        {
            // Any serialization failure reaches the caller as the wrapped Exception from
            // SerializeToString, before parsing starts.
            return XDocument.Parse(SerializeToString(data));
        }

        /// <summary>
        /// Deserialize an object from a string containing Xml data
        /// </summary>
        public static T Deserialize<T>(string objectXml)
        {
            StringReader reader = new StringReader(objectXml);
            T result;
            try
            {
                var myReader = System.Xml.XmlReader.Create(reader);
                XmlSerializer serializer = new XmlSerializer(typeof(T));
                // The root element must be the one XmlSerializer expects for T; otherwise it
                // throws, and the catch below wraps the error.
                result = (T)serializer.Deserialize(myReader);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Failed to deserialize type = {0}, from {1}", typeof(T).FullName, objectXml), ex);
            }
            finally
            {
                reader.Close();
            }
            return result;
        }
    }
}
