/*
 * Base class for a group of settings held in one LVSettings collection. The constructor subscribes
 * OnSettingsChanged to the collection's change event. Load and Save move the collection to and
 * from an XML persistor under a node named after the concrete type's full name. GetValue and
 * SetValue act as the property grid's read and write handlers, finding a setting by category and
 * name.
 */
using System;
using System.Xml;
using System.Reflection;
using System.ComponentModel;

namespace RaltaLia
{
	public abstract class LVCommonSettings
	{
		protected LVSettings mSettings = null;
		// Pour eviter le bug de sortie de l'edition des proprietes qui met les valeurs prcdentes
		private static bool mValueChanged = false;
		
		public LVCommonSettings()
		{
			mSettings = new LVSettings();
			mSettings.SettingsChanged += new EventHandler(OnSettingsChanged);
		}

		/// <summary>
		/// Removing a newly created delegate works because delegates compare equal by target and
		/// method; calling Rebind while still bound subscribes a second time.
		/// </summary>
		public void Debind()
		{
			mSettings.SettingsChanged -= new EventHandler(OnSettingsChanged);
		}

		public void Rebind()
		{
			mSettings.SettingsChanged += new EventHandler(OnSettingsChanged);
		}

		#region Load & Save
		public virtual void Load(IPersistor persistor)
		{
			if(persistor is LVXmlSettingsPersistor)
			{
				XmlDocument currentDoc = (XmlDocument)persistor.Open();
				XmlNode rootNode;
				// Reads back the same type-name node that Save writes; when it is missing, the
				// SettingFileNotFound hook runs instead.
				if((rootNode = (XmlNode)persistor.Read(this.GetType().FullName)) != null)
				{
					this.mSettings.LoadFromXml(rootNode);
				}
				else
				{
					SettingFileNotFound();
				}
			}
			else
			{
				throw new NotImplementedException();
			}
		}

		public virtual void SettingFileNotFound()
		{
		}
		
		public virtual void Save(IPersistor persistor)
		{
			if(persistor is LVXmlSettingsPersistor)
			{
				XmlDocument xmlDoc = (XmlDocument)persistor.Open();
				string nodeName = this.GetType().FullName;
				XmlNode node = xmlDoc.CreateElement(nodeName);
				this.mSettings.SaveToXml(xmlDoc, node);
				persistor.Write(node);
				persistor.Close();
				
			}
			else
			{
				throw new NotImplementedException();
			}
		}
		#endregion

		#region Access to Setting objects
		public LVSetting this[int key]
		{
			get
			{
				return this.mSettings[key];
			}
		}
		
		public LVSetting[] this[LVSettingCategory settingCategory]
		{
			get
			{
				return this.mSettings[settingCategory];
			}
		}
		#endregion
		#region Grids specific functions

		/// <summary>
		/// provides grid with value. This function is used by grids.
		/// Do not call this function in your code.
		/// </summary>
		/// <param name="sender">sender of the event</param>
		/// <param name="e">event arguement that holds the informations to process the request</param>
		public void GetValue(object sender, PropertySpecEventArgs e)
		{
			try
			{
				// Any failure is swallowed and leaves e.Value unchanged.
				e.Value = this.mSettings[e.Property.Category, e.Property.Name].GetValueForUI();
			}
			catch(Exception)
			{
				//Take no action if there is a problem writing in the settings fields.
			}
		}

		/// <summary>
		/// Called when a setting is changed of value through the grids.
		/// Do not call this function in your code.
		/// </summary>
		/// <param name="sender">sender of the event</param>
		/// <param name="e">event arguement that holds the informations to process the request</param>
		public void SetValue(object sender, PropertySpecEventArgs e)
		{
			// 1st : Check if the value have been changed (Flag in static class)
			if (!mValueChanged) //write only once
			{
				// The flag is static, so it is shared by every settings object: after one grid
				// write, all later SetValue calls are ignored until ResetValueChanged clears it.
				mValueChanged = true;
				try
				{
					this.mSettings[e.Property.Category, e.Property.Name].SetValueFromUI(e.Value);
				}
				catch(LVValidaterException ex)
				{
					// Validation errors show their own message, and any other exception shows a
					// generic localized message; the flag stays set either way.
					LVErrorMessageBox errorMsg = new LVErrorMessageBox(ex.Message);
					errorMsg.ShowDialog();
				}
				catch(Exception)
				{
                    LVErrorMessageBox errorMsg = new LVErrorMessageBox(RaltaLia.Localization.LVLanguage.GetText("LKEY_1", System.Reflection.Assembly.GetExecutingAssembly()));
                    errorMsg.ShowDialog();
				}
			}
		}

		/// <summary>
		/// Must be called before the next grid edit can be written.
		/// </summary>
		public static void ResetValueChanged()
		{
			mValueChanged = false;
		}
		#endregion

		public virtual void Write(){}

		public virtual void Write(LVSetting aSetting){}
		
		public virtual void Read(){}
		
		protected virtual void OnSettingsChanged(object sender, EventArgs args)
		{}		

	}
	
		
}
