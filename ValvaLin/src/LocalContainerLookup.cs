/*
 * Keeps a list of containers as XML in one named MAPI string property of a mail item, used for
 * fast lookup during search. Tree nodes are first turned into containers through Helper. Each add
 * then reads the property, deserializes it (an empty list when unset), appends the container,
 * serializes the list and writes it back. Overloads do the same for Outlook MailItem and
 * Redemption RDOMail objects.
 */
namespace ValvaLin {
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Xml;
    using System.Xml.Serialization;
    using Garnero.Services.ContextStore;
    using Microsoft.Office.Interop.Outlook;
    using Redemption;
    using MailItem = Microsoft.Office.Interop.Outlook.MailItem;

    internal static class LocalContainerLookup {
        /// <summary> Adds the node's container to the LORVINIALookupXML property.  This is used as convenient and fast way to look up containers when searching </summary>
        public static void AddTreeNodeToLookup(TreeNode node, MailItem mailitem) {
            var convertContainer = Helper.TreeNodeToContainer(node);
            AddContainerToLookup(convertContainer, mailitem);
        }

        public static void AddTreeNodeToLookup(TreeNode node, RDOMail rdoMail) {
            var convertContainer = Helper.TreeNodeToContainer(node);
            AddContainerToLookup(convertContainer, rdoMail);
        }

        /// <summary>
        /// This is a read-modify-write with no duplicate check: adding the same container twice
        /// stores it twice in the XML.
        /// </summary>
        public static void AddContainerToLookup(Container container, MailItem mailitem) {
            var lookupxml = mailitem.GetMAPIProperty("http://schemas.microsoft.com/mapi/string/{00020329-0000-0000-C000-000000000046}/LORVINIALookupXML");
            var lookupContainers = DeSerializeConatinersFromXML(lookupxml);
            lookupContainers.Add(container);
            lookupxml = SerializeConatinersFromXML(lookupContainers);
            mailitem.SetMAPIProperty("http://schemas.microsoft.com/mapi/string/{00020329-0000-0000-C000-000000000046}/LORVINIALookupXML", lookupxml);
        }

        public static void AddContainerToLookup(Container container, RDOMail rdoMail) {
            string lookupxml = rdoMail.GetMAPIProperty("http://schemas.microsoft.com/mapi/string/{00020329-0000-0000-C000-000000000046}/LORVINIALookupXML");
            var lookupContainers = DeSerializeConatinersFromXML(lookupxml);
            lookupContainers.Add(container);
            lookupxml = SerializeConatinersFromXML(lookupContainers);
            rdoMail.SetMAPIProperty("http://schemas.microsoft.com/mapi/string/{00020329-0000-0000-C000-000000000046}/LORVINIALookupXML", lookupxml);
        }

        // Returns a list of containers which is used for a fast lookup when searching
        public static ContainerList GetLookupContainers(MailItem mailItem) {
            // If the property comes back null or empty, the caller gets an empty ContainerList
            // rather than null.
            var lookupxml = mailItem.GetMAPIProperty("http://schemas.microsoft.com/mapi/string/{00020329-0000-0000-C000-000000000046}/LORVINIALookupXML");
            return DeSerializeConatinersFromXML(lookupxml);
        }

        #region Serialization

        public static ContainerList DeSerializeConatinersFromXML(string lookupxml) {
            var xmlserializer = new XmlSerializer(typeof(ContainerList));
            // Null or empty input skips the serializer and returns a fresh empty list, so callers
            // can always Add to the result.
            if (!string.IsNullOrEmpty(lookupxml)) {
                using (var reader = new StringReader(lookupxml))
                using (var xmlReader = XmlReader.Create(reader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null })) {
                    return (ContainerList) xmlserializer.Deserialize(xmlReader);
                }
            }

            return new ContainerList();
        }

        public static string SerializeConatinersFromXML(IEnumerable<Container> containerList) {
            var xmlSerializer = new XmlSerializer(typeof(ContainerList));
            string lookupxml = "";
            // A null or empty sequence produces an empty string instead of an XML document, and
            // DeSerializeConatinersFromXML treats that the same as an unset property.
            if (containerList != null && containerList.Any()) {
                using (var writer = new StringWriter()) {
                    // The serializer is built for ContainerList; both callers here pass the
                    // ContainerList obtained from DeSerializeConatinersFromXML.
                    xmlSerializer.Serialize(writer, containerList);
                    lookupxml = writer.ToString();
                }
            }

            return lookupxml;
        }

        #endregion
    }
}
