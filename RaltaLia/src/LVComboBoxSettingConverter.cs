/*
 * Supplies a fixed drop-down list to the property grid. Standard values are always supported and
 * exclusive, so only listed entries can be chosen. Properties whose type is named List1 or List2
 * take their entries from those classes' static arrays; any other property type is treated as an
 * enum and listed by translated description or member name.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace RaltaLia
{
	/// <summary>
	/// Converter de type suprieur  string
	/// </summary>
	public class LVComboBoxSettingConverter : StringConverter
	{
		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			// Matching uses the simple type name only, so a type with either name in any namespace
			// gets that list.
			if(context.PropertyDescriptor.PropertyType.Name == "List1")
                return new TypeConverter.StandardValuesCollection(List1.listOfItems);
			else if(context.PropertyDescriptor.PropertyType.Name == "List2")
                return new TypeConverter.StandardValuesCollection(List2.listOfItems);

            // Enum.GetValues throws ArgumentException when the property type is not an enum.
            return new TypeConverter.StandardValuesCollection(ConvertEnumToStringArray(context.PropertyDescriptor.PropertyType));
		}

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
		{
			return true;
		}

        public static string[] ConvertEnumToStringArray(Type type)
		{
			Array array = Enum.GetValues(type);
			string[] str = new string[array.Length];
			for(int i = 0; i < array.Length; i++)
			{
				string descrip = LVDescGetter.GetTranslateDesc(array.GetValue(i));
				if(descrip == string.Empty)
				{
					descrip = array.GetValue(i).ToString();
				}
				str[i] = descrip;
			}
            return str;
		}

        public static LVSettingElement[] ConvertEnumToElementArray(Type type)
		{
			Array array = Enum.GetValues(type);
			LVSettingElement[] elements = new LVSettingElement[array.Length];
			for(int i = 0; i < array.Length; i++)
			{
				elements[i] = new LVSettingElement(array.GetValue(i), array.GetValue(i));
			}
            return elements;
		}
	}

    /// <summary>
    /// Static class used to store combodata
    /// </summary>
    public class List1
    {
        /// <summary>
        /// Shared by every List1-typed property, so assigning it changes all of their drop-downs at
        /// once.
        /// </summary>
        public static string[] listOfItems;
    }

    /// <summary>
    /// Static class used to store combodata
    /// </summary>
    public class List2
    {
        public static string[] listOfItems;
    }
}
