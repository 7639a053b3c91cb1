/*
 * Builds an XML document that carries one BIM 360 document's metadata so it can be embedded in a
 * file. The public builder creates a Document root holding the file title and a UTC export time.
 * It then adds a BIM360Info element and calls the private helper once per field, and each call
 * appends a Parameter element with Name and Value attributes. Fixed fields are written first in a
 * set order, followed by any custom attributes in collection order.
 */
using System;
using System.Linq;
using System.Xml;

namespace Clarity.TaskPlugInUtility
{
    /// <summary>
    /// Utility Class for Dealing with XML
    /// </summary>
    public class BIM360DocsXml
    {
        /// <summary>
        /// Return Xml File for BIM360 Excel Parameter to be embedded in Document
        /// </summary>
        /// <param name="folderPath"></param>
        /// <param name="meta"></param>
        /// <param name="filename"></param>
        /// <returns></returns>
        public static XmlDocument GetBIM360MetadataXml(string folderPath,
            BIM360DocumentTaskMetadata meta,
            string filename)
        {
            XmlDocument bim360xml = new XmlDocument();
            var rootNode = bim360xml.CreateElement("Document");
            bim360xml.AppendChild(rootNode);

            XmlAttribute titleAttr = bim360xml.CreateAttribute("Title");
            titleAttr.Value = filename;
            rootNode.Attributes.Append(titleAttr);
            XmlAttribute stampAttr = bim360xml.CreateAttribute("ExportTimeStamp");
            // The timestamp text uses the current culture's default date format, so its layout
            // varies with machine settings.
            stampAttr.Value = DateTime.UtcNow.ToString();
            rootNode.Attributes.Append(stampAttr);

            XmlElement bim360meta = bim360xml.CreateElement("BIM360Info");
            rootNode.AppendChild(bim360meta);

            createXmlParameter(bim360xml, bim360meta, "name", meta.name);
            createXmlParameter(bim360xml, bim360meta, "title", meta.title);
            createXmlParameter(bim360xml, bim360meta, "number", meta.number);
            createXmlParameter(bim360xml, bim360meta, "entityType", meta.entityType);
            createXmlParameter(bim360xml, bim360meta, "revisionNumber", meta.revisionNumber);
            createXmlParameter(bim360xml, bim360meta, "processState", meta.processState);
            // A missing approval status writes empty strings for both label and value, so null is
            // never dereferenced.
            createXmlParameter(bim360xml, bim360meta, "approvalStatusLabel",        meta.approvalStatus == null ? "" : meta.approvalStatus.label);
            createXmlParameter(bim360xml, bim360meta, "approvalStatusValue",        meta.approvalStatus == null ? "" : meta.approvalStatus.value);
            // The path comes from the folderPath argument, not from the metadata object.
            createXmlParameter(bim360xml, bim360meta, "path", folderPath);

            // When there are no custom attributes, only the fixed parameters are written.
            // Duplicate names are not checked, so each one becomes its own Parameter element.
            if (meta.customAttributes != null)
            {
                foreach (BIM360CustomAttribute attr in meta.customAttributes)
                {
                    createXmlParameter(bim360xml, bim360meta, attr.name, attr.value);
                }
            }

            return bim360xml;
        }

        /// <summary>
        /// Create Xml Parameter
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="parent"></param>
        /// <param name="name"></param>
        /// <param name="val"></param>
        /// <returns></returns>
        private static XmlElement createXmlParameter(XmlDocument doc, XmlNode parent, string name, Object val)
        {
            XmlElement newParam = doc.CreateElement("Parameter");

            parent.AppendChild(newParam);

            XmlAttribute nameattr = doc.CreateAttribute("Name");
            nameattr.Value = name;
            newParam.Attributes.Append(nameattr);

            XmlAttribute valattr = doc.CreateAttribute("Value");
            // Null becomes an empty string, and any other value is written with ToString, so an
            // integer 3 is written as "3".
            valattr.Value = val == null ? "" : val.ToString();
            newParam.Attributes.Append(valattr);

            return newParam;
        }
    }
}
