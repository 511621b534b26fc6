/*
 * Keeps settings in one XML file named by the persist name: a rooted path is used as it is, any
 * other name is a file in the user's application data folder (Zallevia Didactic); ".xml" is added
 * when the name has no extension. Each settings object is one element under the root, named by
 * its type; Write replaces the element of that name and Close writes the file.
 */
using System;
using System.IO;
using System.Xml;

namespace RaltaLia
{
	public class LVXmlSettingsPersistor : IPersistor
	{
		private string mFileName;
		private XmlDocument mDoc;

		public LVXmlSettingsPersistor(string persistName)
		{
			mFileName = persistName;
			if (!Path.IsPathRooted(mFileName))
				mFileName = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Zallevia Didactic"), mFileName);
			if (!Path.HasExtension(mFileName))
				mFileName += ".xml";
		}

		public object Open()
		{
			mDoc = new XmlDocument();
			if (File.Exists(mFileName))
				mDoc.Load(mFileName);
			if (mDoc.DocumentElement == null)
				mDoc.AppendChild(mDoc.CreateElement("Settings"));
			return mDoc;
		}

		public void Close()
		{
			string dir = Path.GetDirectoryName(mFileName);
			if (dir != "" && !Directory.Exists(dir))
				Directory.CreateDirectory(dir);
			mDoc.Save(mFileName);
		}

		public object Read(object key)
		{
			return mDoc.DocumentElement[(string)key];
		}

		public void Write(object val)
		{
			XmlNode node = (XmlNode)val;
			XmlNode old = mDoc.DocumentElement[node.Name];
			if (old != null)
				mDoc.DocumentElement.ReplaceChild(node, old);
			else
				mDoc.DocumentElement.AppendChild(node);
		}
	}
}
