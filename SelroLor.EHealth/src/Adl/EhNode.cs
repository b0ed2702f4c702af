/*
 * Root of the ADL node builders. It keeps the name, archetype ID, synthesised flag and required
 * flag that the subclasses share, and renders whatever GetNode returns as XML text through
 * XmlSerializer.
 */
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using NLog;

namespace SelroLor.EHealth.Adl
{
    public abstract class EhNode<T>
    {
        /// <summary>
        /// The field is static, so one logger is shared by all nodes of the same T.
        /// </summary>
        protected static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        protected readonly string Name;
        protected readonly string ArchetypeId;
        protected readonly bool Synthetized;
        protected bool IsRequired;

        public abstract T GetNode();

        /// <summary>
        /// Affects only ToString output: true indents the XML. No XML declaration is written either
        /// way.
        /// </summary>
        public bool IndentToString { get; set; } = false;
        
        protected EhNode(string name,string archetypeId, bool synthetized, bool isRequired)
        {
            Name = name;
            ArchetypeId = archetypeId;
            Synthetized = synthetized;
            IsRequired = isRequired;
        }

        public override string ToString()
        {
            var serializer = new XmlSerializer(typeof(T));
            var settings = new XmlWriterSettings {Indent = IndentToString, OmitXmlDeclaration = true};

            using (var textWriter = new StringWriter())
            {
                using (var xmlWriter = XmlWriter.Create(textWriter, settings))
                {
                    // GetNode runs here, so ToString can throw EhException when a required value
                    // is missing.
                    serializer.Serialize(xmlWriter, GetNode());

                    return textWriter.ToString();
                }
            }
        }
    }
}
