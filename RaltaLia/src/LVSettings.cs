/*
 * Keeps settings in a table keyed by their Id and forwards each member's SettingChanged as its own
 * SettingsChanged, with the changed setting as sender. Settings are found by id, by localized
 * category and name, or by category. SaveToXml writes one Setting element for each setting whose
 * Tag holds an enum type, naming it by enum member. LoadFromXml reads those elements back through
 * the enum to recover the id and parse the value.
 */
using System;
using System.Collections;
using System.Xml;

namespace RaltaLia
{
	/// <summary>
	/// Description de LVSettings.
	/// </summary>
	public class LVSettings
	{
		Hashtable mSettings = new Hashtable();

		public void Add(LVSetting setting)
		{
			// Skips null and an instance already present; a different setting whose Id is already
			// used makes Hashtable.Add throw.
			if (!mSettings.ContainsValue(setting) && setting != null)
			{
				setting.SettingChanged += new EventHandler(OnSettingChanged);
				mSettings.Add(setting.Id, setting);
			}
		}

		public void Remove(LVSetting setting)
		{
			// Unsubscribing with a new delegate works, because delegates with the same target and
			// method compare equal.
			setting.SettingChanged -= new EventHandler(OnSettingChanged);
			mSettings.Remove(setting.Id);
		}

		public LVSetting this[int key]
		{
			get{
				   // An unknown id returns null.
				   return (LVSetting)mSettings[key];
			   }
			set
			{
				// A setting stored through this setter is not subscribed to change forwarding.
				mSettings[key] = value;
			}
		}

		public LVSetting this[string category, string name]
		{
			get{
				// Compares localized text, so the strings must include any '!_' marker and NameAdd
				// suffix.
				return GetSetting(category, name);
			}
			set
			{
				LVSetting s = GetSetting(category, name);
				if (s != null)
					mSettings[s.Id] = value;
			}
		}

		public LVSetting[] this[LVSettingCategory settingCategory]
		{
			get{
				ArrayList settings = new ArrayList();

				// The result follows hash table order, which is not defined.
				foreach(LVSetting setting in mSettings.Values)
				{
					if (setting.IsInCategory(settingCategory))
						settings.Add(setting);
				}

				return (LVSetting[])settings.ToArray(typeof(LVSetting));
			}
		}

		public event EventHandler SettingsChanged;

		/// <summary>
		/// Charge les réglages à partir d'un document Xml.
		/// </summary>
		/// <param name="loadFrom"></param>
		internal void LoadFromXml(XmlNode loadFrom)
		{
			
			if (loadFrom.ChildNodes.Count > 0)
			{
				foreach(XmlNode node in loadFrom)
				{
					// Any failure skips just that node: an unresolvable type, no setting with that
					// id, or text that fails to parse or validate.
					try
					{
						// The type attribute names the enum and its assembly, as SaveToXml writes
						// it; the member's integer value is the setting's Id.
						object enumVal = Enum.Parse(Type.GetType(node.Attributes["type"].Value), node.Attributes["name"].Value);

						this[(int)enumVal].Parse(node.Attributes["value"].Value);
					}
					catch(Exception){}
				}
			}
		}

		/// <summary>
		/// Sauvegarde les réglages dans une node (qui acceuillera le format XML)
		/// </summary>
		/// <param name="doc"></param>
		/// <param name="appendTo"></param>
		internal void SaveToXml(XmlDocument doc, XmlNode appendTo)
		{
			foreach(LVSetting setting in mSettings.Values)
			{
				if(setting.Tag != null)
				{
					// Tag must hold the enum Type whose members name the ids; any other non-null
					// Tag throws InvalidCastException.
					Type enumType = (Type)setting.Tag;
		
					XmlNode node = doc.CreateElement("Setting");
					
					XmlAttribute attTypeName = doc.CreateAttribute("type");
					// The assembly's simple name is appended so Type.GetType can resolve the enum
					// from another assembly when loading.
					attTypeName.Value = enumType.FullName + "," + enumType.Assembly.GetName().Name;
					
					XmlAttribute attSettingName = doc.CreateAttribute("name");
					attSettingName.Value = Enum.GetName(enumType, setting.Id);

					XmlAttribute attSettingValue = doc.CreateAttribute("value");
					// Written in the current culture; Parse accepts either decimal separator for
					// Single, so '1,5' loads as 1.5 under a culture that uses '.'.
					attSettingValue.Value = setting.Value.ToString();

					node.Attributes.Append(attTypeName);
					node.Attributes.Append(attSettingName);
					node.Attributes.Append(attSettingValue);

					appendTo.AppendChild(node);
				}
			}
		}

		protected LVSetting GetSetting(string category, string name)
		{
			LVSetting result = null;
			// The first match wins; null when nothing matches.
			foreach (LVSetting setting in mSettings.Values)
			{
				if (setting.Category == category && setting.Name == name)
				{
					result = setting;
					break;
				}
			}

			return result;
		}

		protected void OnSettingChanged(object sender, EventArgs args)
		{
			if (SettingsChanged != null)
				SettingsChanged(sender, args);
		}
	}
}
