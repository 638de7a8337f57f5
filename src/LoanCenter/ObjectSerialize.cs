/*
 * Converts objects to and from XML text with XmlSerializer, using UTF-8 bytes in a MemoryStream
 * between the string and the serializer. Serialization swallows any error and returns an empty
 * string. Deserialization lets errors propagate and reads with DTD processing prohibited and no
 * XML resolver.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Xml.Serialization;
using System.Xml;

namespace LoanCenter
{
    class ObjectSerialize
    {
        private static string UTF8ByteArrayToString(Byte[] characters)
        {
            
            UTF8Encoding encoding = new UTF8Encoding();
            String constructedString = encoding.GetString(characters);
            return (constructedString);
        }
        private static Byte[] StringToUTF8ByteArray(String pXmlString)
        {
            UTF8Encoding encoding = new UTF8Encoding();
            Byte[] byteArray = encoding.GetBytes(pXmlString);
            return byteArray;
        }
        /// <summary>
        /// T is taken from the static type at the call site, so passing a derived object through a
        /// base-typed variable serializes it as T.
        /// </summary>
        public static string SerializeObject<T>(T obj)
        {
            try
            {
                string xmlString = null;
                MemoryStream memoryStream = new MemoryStream();
                XmlSerializer xs = new XmlSerializer(typeof(T));
                XmlTextWriter xmlTextWriter = new XmlTextWriter(memoryStream, Encoding.UTF8);
                xs.Serialize(xmlTextWriter, obj);
                // The bytes are read from the writer's underlying stream after Serialize returns,
                // and decoded back into a string as UTF-8.
                memoryStream = (MemoryStream)xmlTextWriter.BaseStream;
                xmlString = UTF8ByteArrayToString(memoryStream.ToArray());
                return xmlString;
            }
            catch
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// Expects text produced by SerializeObject for the same T; malformed XML or a type
        /// mismatch throws to the caller.
        /// </summary>
        public static T DeserializeObject<T>(string xml)
        {
            XmlSerializer xs = new XmlSerializer(typeof(T));
            MemoryStream memoryStream = new MemoryStream(StringToUTF8ByteArray(xml));
            XmlTextWriter xmlTextWriter = new XmlTextWriter(memoryStream, Encoding.UTF8);
            XmlReaderSettings settings = new XmlReaderSettings();
            // Prohibiting DTDs and clearing the resolver makes a document that declares a DTD fail
            // to parse instead of being processed.
            settings.DtdProcessing = DtdProcessing.Prohibit;
            settings.XmlResolver = null;

            return (T)xs.Deserialize(XmlReader.Create(memoryStream, settings));
        
        }
    }
}
