/*
 * A setting that stores a key in mValue and exposes the matching element's value through Value,
 * for a property-grid drop-down. The constructors differ only in how the key/value pairs are
 * built: passed in directly, taken from every member of an enum type, or made one per string with
 * key equal to value. The grid shows the key's translated enum description or its text, and
 * SetValueFromUI maps the chosen text back to a key.
 */
using System;
using System.Reflection;
using System.ComponentModel;

namespace RaltaLia
{
	/// <summary>
	/// combobox setting object
	/// </summary>
	[TypeConverter(typeof(LVComboBoxSettingConverter))]
	public class LVComboBoxSetting: LVSetting
	{
		protected LVSettingElement[] mElement; // array of info about an element of combo box (key and value)

        /// <summary>
        /// Constructor with element array
        /// </summary>
		public LVComboBoxSetting(
			object value, 
			int id, 
			string name, 
			string category, 
			string description, 
			Type type, 
			LVSettingElement[] element, 
			LVSettingCategory[] settingCategory, 
			IPersistor[] supportedPersistor,
			IValidater[] validationTests)
		{		
			// mElement must be assigned before Value, because the Value setter validates the value
			// and then looks its key up in mElement.
			mValidaters = validationTests;
			mElement = element;
			Value = value;
			mId = id;
			mName = name;
			mType = type;
			mCategory = category;
			mDescription = description;		

			// A null category array leaves the category list empty.
			if(settingCategory != null)
			{
				for(int i=0;i<settingCategory.Length;i++)
				{
					mCategories.Add(settingCategory[i]);
				}			
			}			
			
			mSupportedPersistor = supportedPersistor;
			// Return dll that call this constructor in order to get resources of this dll
			mAssembly = System.Reflection.Assembly.GetCallingAssembly();
		}

        /// <summary>
        /// Construtor which only take an enum
        /// </summary>
		public LVComboBoxSetting(
			object value, 
			int id, 
			string name, 
			string category, 
			string description, 
			Type type, 
			LVSettingCategory[] settingCategory, 
			IPersistor[] supportedPersistor,
			IValidater[] validationTests)
		{		
			mValidaters = validationTests;
			// Each enum member becomes a pair whose key and value are both that member.
			mElement = LVComboBoxSettingConverter.ConvertEnumToElementArray(type);
			Value = value;
			mId = id;
			mName = name;
			mType = type;
			mCategory = category;
			mDescription = description;

			if(settingCategory != null)
			{
				for(int i=0;i<settingCategory.Length;i++)
				{
					mCategories.Add(settingCategory[i]);
				}			
			}
			
			mSupportedPersistor = supportedPersistor;
			// Return dll that call this constructor in order to get resources of this dll
			mAssembly = System.Reflection.Assembly.GetCallingAssembly();
		}

        /// <summary>
        /// Constructor with string array
        /// </summary>
		public LVComboBoxSetting(
			object value, 
			int id, 
			string name, 
			string category, 
			string description, 
			Type type, 
			string[] str, 
			LVSettingCategory[] settingCategory, 
			IPersistor[] supportedPersistor,
			IValidater[] validationTests)
		{		
			mValidaters = validationTests;

            // A null string array throws here.
            mElement = new LVSettingElement[str.Length];
			for(int i = 0; i < str.Length; i++)
			{
				mElement[i] = new LVSettingElement(str[i], str[i]);
			}

			Value = value;
			mId = id;
			mName = name;
			mType = type;
			mCategory = category;
			mDescription = description;

			if(settingCategory != null)
			{
				for(int i=0;i<settingCategory.Length;i++)
				{
					mCategories.Add(settingCategory[i]);
				}			
			}
			
			mSupportedPersistor = supportedPersistor;
			// Return dll that call this constructor in order to get resources of this dll
			mAssembly = System.Reflection.Assembly.GetCallingAssembly();
		}

        /// <summary>
        /// key get/set accessor
        /// </summary>
		public virtual object Key
		{
			// Reads and writes the raw key; the setter goes straight to the base, skipping the
			// validation and the value-to-key lookup done in Value.
			get{ return mValue; }
			set{ base.Value = value; }
		}
		
		public override object Value
		{
			// Linear search from key to value: with key Medium paired with value 2, Value returns
			// 2. It returns null when no element has the stored key, or when the key is null.
			get
			{ 
				object result = null;
                for (int i = 0; i < mElement.Length; i++)
                {
                    if (Equals(mValue, this.mElement[i].Key))
                    {
                        result = this.mElement[i].Value;
                        break;
                    }
                }
				return result; 
			}
			set 
			{ 
				// Validates the value and then stores its key; a value that no element holds
				// stores a null key.
				this.ValidateValue(value);
				base.Value = this.GetKeyFromValue(value);
			}
		}


        /// <summary>
        /// return index from a value
        /// </summary>
		public int GetIndexFromValue(object val)
		{
			// Index of the first element whose value equals val, or -1 when none does.
			int result = -1;
			for(int i = 0; i < this.mElement.Length; i++)
			{
				if(val.Equals(this.mElement[i].Value))
				{
					result = i;
					break;
				}
			}
			return result;
		}


        /// <summary>
        /// set a value with a given index
        /// </summary>
		public void SetValueFromIndex(int index)
		{
			// Stores the element's Key directly in the base. An index out of range is ignored.
			if(index >= 0 && index < this.mElement.Length)
			{
				base.Value = this.mElement[index].Key;
			}
			
		}

        /// <summary>
        /// return a PropertySpec used by property grid
        /// </summary>
		public override PropertySpec PropertySpec
		{
			get
			{
				// Without mType, the spec uses the runtime type of the stored key and no
				// converter. Otherwise the combo converter is attached by its type-name string, so
				// the grid shows the drop-down.
				if (this.mType == null)
				{
					return new PropertySpec(Name, mValue.GetType(), Category, Description, this.GetGridDefaultValue());
				}
				else
				{
					return new PropertySpec(Name, mType, Category, Description, this.GetGridDefaultValue(), "", 
						"RaltaLia.LVComboBoxSettingConverter, RaltaLia");
				}
			}
		}
		
		/// <summary>
		/// Shows the translated description when the key is an enum member with a Description
		/// attribute, and otherwise the key's own text.
		/// </summary>
		public override object GetValueForUI()
		{
			string comboBoxVal = LVDescGetter.GetTranslateDesc(this.Key);
			if(comboBoxVal == string.Empty)
			{
				Key.GetType();
				comboBoxVal = Key.ToString();
			}
			return comboBoxVal;			
		}
		
		public override void SetValueFromUI(object val)
		{
			this.Key = this.FindKeyFromText((string)val);
		}
		
		public void ClearCategories()
		{
			this.mCategories.Clear();
		}

		/// <summary>
		/// Finds the key name in the specified text.
		/// </summary>
		/// <param name="text">The text.</param>
		/// <returns>The key name if one is found, otherwise, an empty string is returned.</returns>
		protected virtual object FindKeyFromText(string text)
		{
			//find by translate desc
			for(int i = 0; i<this.mElement.Length; i++)
			{
				// Checks the text against translated descriptions or key text first, as
				// GetValueForUI shows them, then against each element's value text.
				if(text == LVDescGetter.GetTranslateDesc(this.mElement[i].Key) || text == this.mElement[i].Key.ToString())
				{
					return this.mElement[i].Key;
				}
			}
			//find by value
			for(int i = 0; i < this.mElement.Length; i++)
			{
				if(text == this.mElement[i].Value.ToString())
				{
					Key.GetType();
					return this.mElement[i].Key;
				}
			}

			// No match returns string.Empty, which SetValueFromUI then stores as the key.
			return string.Empty;
		}	

		/// <summary>
		/// Returns the key of the first element whose value equals value, or null when none does; a
		/// null value throws.
		/// </summary>
		protected object GetKeyFromValue(object value)
		{
			object result = null;
			for(int i = 0; i < this.mElement.Length; i++)
			{
				if (value.Equals(this.mElement[i].Value))
				{
					result = this.mElement[i].Key;
					break;
				}
			}
			return result;
		}
	}
}
