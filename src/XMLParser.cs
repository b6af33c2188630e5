using System;
using System.IO;
using System.Xml;

namespace Syncfusion.Install.Utils
{
    public class XMLParser
    {
        // The install-info file that every class reads.
        public static string FilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "InstallInfo.xml");

        /// <summary>
        /// Loads the install-info file; null when it is missing or cannot be read or parsed.
        /// </summary>
        public XmlDocument GetXmlFileDocument()
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(FilePath);
                return doc;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the text of element childName inside element tagName, or of tagName itself when
        /// childName is empty; "" when the file or the element is missing.
        /// </summary>
        public string XMLParses(string tagName, string childName)
        {
            XmlDocument doc = GetXmlFileDocument();
            if (doc == null)
                return "";
            XmlNode node = doc.SelectSingleNode(childName == "" ? "//" + tagName : "//" + tagName + "/" + childName);
            if (node == null)
                return "";
            else
                return node.InnerText;
        }
    }
}
