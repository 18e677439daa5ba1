/*
 * Reads an XML stream and returns a Hashtable that maps seven recognised child element names of
 * the root to their inner text. It returns null if loading or parsing fails.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections;

public class ParseXmlService
{
    public static Hashtable parseXml(Stream inStream)
    {

        Hashtable hashtable = new Hashtable();
        try
        {
            XmlDocument xDoc = new XmlDocument();
            // With no resolver, external entities and DTDs referenced by the document are not
            // fetched.
            xDoc.XmlResolver = null;
            xDoc.Load(inStream);

            XmlElement rootNode = xDoc.DocumentElement;

            foreach (XmlNode node in rootNode.ChildNodes)
            {
                if (node == null)
                {
                    continue;
                }

                String tagName = node.Name;
                if (tagName.Equals("version") || tagName.Equals("versionName") || tagName.Equals("name") || tagName.Equals("url") || tagName.Equals("shareUrl")
                    || tagName.Equals("size") || tagName.Equals("auto"))
                {

                    // A repeated whitelisted tag makes Add throw, so the whole call returns null
                    // rather than keeping the first value.
                    hashtable.Add(tagName, node.InnerText);
                }

            }

        }
        catch (Exception)
        {

            return null;
        }
        return hashtable;
    }
}
