/*
 * The recent-file list of LVFileManager: n string settings, ids 0..n-1, each a path or "". It is
 * saved as one File element per slot, in slot order, under the element of this type.
 */
using System;
using System.Xml;

namespace RaltaLia
{
	public class RecentFileSettings : LVCommonSettings
	{
		private int mSize;

		public RecentFileSettings(int n)
		{
			mSize = n;
			for (int i = 0; i < n; i++)
				mSettings.Add(new LVSetting("", i, typeof(string)));
		}

		/// <summary>
		/// Number of slots.
		/// </summary>
		public int Size { get { return mSize; } }

		/// <summary>
		/// Number of slots holding a file.
		/// </summary>
		public int Count
		{
			get
			{
				int count = 0;
				for (int i = 0; i < mSize; i++)
				{
					if ((string)this[i].Value != "")
						count++;
				}
				return count;
			}
		}

		public override void Load(IPersistor persistor)
		{
			persistor.Open();
			XmlNode root = (XmlNode)persistor.Read(GetType().FullName);
			if (root == null)
			{
				SettingFileNotFound();
				return;
			}
			int i = 0;
			foreach (XmlNode node in root.SelectNodes("File"))
			{
				if (i < mSize)
					this[i++].Value = node.Attributes["value"].Value;
			}
		}

		public override void Save(IPersistor persistor)
		{
			XmlDocument doc = (XmlDocument)persistor.Open();
			XmlElement root = doc.CreateElement(GetType().FullName);
			for (int i = 0; i < mSize; i++)
			{
				XmlElement node = doc.CreateElement("File");
				node.SetAttribute("value", (string)this[i].Value);
				root.AppendChild(node);
			}
			persistor.Write(root);
			persistor.Close();
		}
	}
}
