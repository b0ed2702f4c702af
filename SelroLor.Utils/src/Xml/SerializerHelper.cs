/*
 * Converts objects to and from XML with XmlSerializer, either as strings or as an XmlElement. Each
 * method writes any exception to the console and rethrows it. The one exception is
 * DeserializeXmlToObject, which returns default(T) on an InvalidCastException.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;

namespace SelroLor.Utils.Xml
{
    public static class SerializerHelper
    {
        public static string SerializeObjectToXml<T>(this T obj, bool ommitXmlDeclaration = true, bool indent = true)
        {
            try
            {
                // UTF8Encoding(false) writes no byte order mark, so the decoded string does not
                // start with one. CheckCharacters=false lets forbidden characters be written
                // instead of throwing, so the regex below can strip them.
                var settings = new XmlWriterSettings
                {
                    Indent = indent,
                    OmitXmlDeclaration = ommitXmlDeclaration,
                    Encoding = new UTF8Encoding(false),
                    CheckCharacters = false
                };

                var serializer = new XmlSerializer(typeof(T));
                using (var memoryStream = new MemoryStream())
                {
                    using (var xmlWriter = XmlWriter.Create(memoryStream, settings))
                    {
                        serializer.Serialize(xmlWriter, obj);

                        var xmlAsString = Encoding.UTF8.GetString(memoryStream.ToArray());

                        // Absolutely nasty but it cannot be done otherwise
                        // Allowed : #x9 | #xA | #xD
                        // ref https://www.w3.org/TR/xml/#charsets
                        var rgx = new Regex("&#x([1-8BCEFbcef]|1[0-9A-Fa-f]);", RegexOptions.Compiled);
                        // Removes references to characters XML 1.0 forbids, for example &#x1;, &#x10;
                        // and &#x1F;; tab, line feed and carriage return stay.
                        return rgx.Replace(xmlAsString, String.Empty);
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                throw;
            }
        }

        /// <summary>
        /// The string is re-encoded as UTF-8 bytes and read back through a StreamReader. A result
        /// that is not a T, such as null, goes to Convert.ChangeType.
        /// </summary>
        public static T DeserializeXmlToObject<T>(this string xml)
        {
            try
            {
                var serializer = new XmlSerializer(typeof(T));
                using (var memoryStream = new MemoryStream(Encoding.UTF8.GetBytes(xml)))
                using (var reader = new StreamReader(memoryStream, new UTF8Encoding(false)))
                {
                    var obj = serializer.Deserialize(reader);

                    if (obj is T)
                    {
                        return (T)obj;
                    }
                    else
                    {
                        return (T)Convert.ChangeType(obj, typeof(T));
                    }
                }
            }
            catch (InvalidCastException)
            {
                // Only cast failures become default(T); malformed XML and other errors are
                // rethrown below.
                return default(T);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                throw;
            }
        }

        /// <summary>
        /// Serializes into a fresh XmlDocument through a navigator writer. The writer is disposed
        /// before DocumentElement is read, so the written content is in the document. The returned
        /// root element still belongs to that document.
        /// </summary>
        public static XmlElement SerializeToXmlElement<T>(T obj)
        {
            try
            {
                var serializer = new XmlSerializer(typeof(T));
                var doc = new XmlDocument();

                using (var xmlWriter = doc.CreateNavigator().AppendChild())
                {
                    serializer.Serialize(xmlWriter, obj);
                }
                return doc.DocumentElement;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                throw;
            }
        }
    }
}
