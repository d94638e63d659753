using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Prospekt
{
    /// <summary>
    /// Reads an XSD file for DataSet.ReadXmlSchema. The schema structure passes through unchanged,
    /// while the attributes of other vocabularies on the schema elements (the program's own rules
    /// such as bse:sum or zalvitro:readonly) are left out, because the DataSet is not to take them
    /// from the schema. Validator and BindTables read those attributes from the file themselves.
    /// The msdata and msprop attributes, which belong to the DataSet, are kept.
    /// </summary>
    public class XmlFilterReader : XmlNodeReader
    {
        private const string xsdNamespace = "http://www.w3.org/2001/XMLSchema";
        private const string xmlnsNamespace = "http://www.w3.org/2000/xmlns/";
        private const string xmlNamespace = "http://www.w3.org/XML/1998/namespace";
        private const string msdataNamespace = "urn:schemas-microsoft-com:xml-msdata";
        private const string mspropNamespace = "urn:schemas-microsoft-com:xml-msprop";

        public XmlFilterReader(string schemaPath)
            : base(LoadFiltered(schemaPath))
        {
        }

        private static XmlDocument LoadFiltered(string schemaPath)
        {
            XmlDocument schema = new XmlDocument();
            // The base URI lets xs:include and xs:import resolve next to the schema file.
            string baseUri = new Uri(Path.GetFullPath(schemaPath)).AbsoluteUri;
            using (FileStream stream = new FileStream(schemaPath, FileMode.Open, FileAccess.Read))
            using (XmlReader reader = XmlReader.Create(stream, new XmlReaderSettings(), baseUri))
            {
                schema.Load(reader);
            }

            foreach (XmlElement element in schema.GetElementsByTagName("*", xsdNamespace))
            {
                List<XmlAttribute> filtered = new List<XmlAttribute>();
                foreach (XmlAttribute attribute in element.Attributes)
                {
                    if (!IsSchemaAttribute(attribute))
                    {
                        filtered.Add(attribute);
                    }
                }
                foreach (XmlAttribute attribute in filtered)
                {
                    element.Attributes.Remove(attribute);
                }
            }
            return schema;
        }

        private static bool IsSchemaAttribute(XmlAttribute attribute)
        {
            switch (attribute.NamespaceURI)
            {
                case "":
                case xsdNamespace:
                case xmlnsNamespace:
                case xmlNamespace:
                case msdataNamespace:
                case mspropNamespace:
                    return true;
                default:
                    return false;
            }
        }
    }
}
