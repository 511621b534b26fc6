/*
 * Small settings file in XML: an element is found by its own name under the first element named
 * parent ("" for the document itself), and one of its attributes is read or changed.
 */
using System;
using System.IO;
using System.Xml;

namespace RaltaLia.Util
{
	public class LVXmlFileSettings
	{
		/// <summary>
		/// Value of the attribute, or null when the element or the attribute is missing. Throws
		/// when the file cannot be read.
		/// </summary>
		public static string GetAttribute(string file, string parent, string element, string attribute)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(file);
			XmlElement node = FindElement(doc, parent, element);
			if (node == null || !node.HasAttribute(attribute))
				return null;
			return node.GetAttribute(attribute);
		}

		/// <summary>
		/// Adds the element, with the given attributes empty, under parent; the file is created when
		/// missing.
		/// </summary>
		public static bool CreateNode(string file, string parent, string element, string[] attributes)
		{
			XmlDocument doc = new XmlDocument();
			if (File.Exists(file))
				doc.Load(file);
			else
				doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));

			XmlNode parentNode = doc;
			if (parent != "")
			{
				parentNode = doc.GetElementsByTagName(parent)[0];
				if (parentNode == null)
					return false;
			}
			else if (doc.DocumentElement != null)
				return false;

			XmlElement node = doc.CreateElement(element);
			if (attributes != null)
			{
				foreach (string attribute in attributes)
					node.SetAttribute(attribute, "");
			}
			parentNode.AppendChild(node);
			doc.Save(file);
			return true;
		}

		/// <summary>
		/// Sets the attribute; false when the file cannot be read or written or the element is
		/// missing.
		/// </summary>
		public static bool ChangeAttribute(string file, string parent, string element, string attribute, string value)
		{
			try
			{
				XmlDocument doc = new XmlDocument();
				doc.Load(file);
				XmlElement node = FindElement(doc, parent, element);
				if (node == null)
					return false;
				node.SetAttribute(attribute, value);
				doc.Save(file);
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		private static XmlElement FindElement(XmlDocument doc, string parent, string element)
		{
			if (parent == "")
				return doc.DocumentElement != null && doc.DocumentElement.Name == element ? doc.DocumentElement : null;
			XmlNode parentNode = doc.GetElementsByTagName(parent)[0];
			return parentNode == null ? null : parentNode[element];
		}
	}
}
