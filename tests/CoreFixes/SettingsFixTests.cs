/*
 * Checks the settings collection's indexer by category and name, and combo box settings that map
 * element keys to values. It also checks two type converters that keep a row's current value when
 * the text cannot be parsed. Typed runs a converter with a PropertyGrid's selected item as the
 * context, so the converter can reach the row object it is editing.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using Xunit;

namespace RaltaLia.Tests.CoreFixes
{
	[Collection("Core")]
	public class SettingsFixTests
	{
		[Fact]
		public void SettingIsReplacedByCategoryAndName()
		{
			LVSettings settings = new LVSettings();
			LVSetting gain = new LVSetting(1, 7, "Gain", "Input", "", typeof(int), null, null, null);
			settings.Add(gain);
			LVSetting other = new LVSetting(2, 7, "Gain", "Input", "", typeof(int), null, null, null);
			// Assigning by category and name replaces the entry. Reading by 7, the second
			// constructor argument that both settings share, then returns the new setting.
			settings[gain.Category, gain.Name] = other;
			Assert.Same(other, settings[7]);
		}

		[Fact]
		public void IndexSelectsTheElementsKey()
		{
			LVComboBoxSetting speed = new LVComboBoxSetting(10, 1, "Speed", "Motor", "", typeof(int),
				new LVSettingElement[] { new LVSettingElement("Low", 10), new LVSettingElement("High", 20) }, null, null, null);
			// Index 1 selects the second element, so both its key High and its value 20 are taken.
			speed.SetValueFromIndex(1);
			Assert.Equal("High", speed.Key);
			Assert.Equal(20, speed.Value);
		}

		[Fact]
		public void GridTextSelectsItsKeyAndAnUnheldValueReadsNull()
		{
			LVComboBoxSetting speed = new LVComboBoxSetting(10, 1, "Speed", "Motor", "", typeof(int),
				new LVSettingElement[] { new LVSettingElement("Low", 10), new LVSettingElement("High", 20) }, null, null, null);
			speed.SetValueFromUI("High");
			Assert.Equal(20, speed.Value);
			// 30 matches no element's value, so Value reads null.
			speed.Value = 30;
			Assert.Null(speed.Value);
		}

		public class FloatRow
		{
			[TypeConverter(typeof(LVFloatTypeConverter))]
			public float Level { get; set; }
		}

		public class IntRow
		{
			[TypeConverter(typeof(LVIntTypeConverter))]
			public int Count { get; set; }
		}

		// Converts text as the grid does, with the grid's own row as the context.
		static object Typed(object rowObject, string text)
		{
			PropertyGrid grid = new PropertyGrid();
			grid.SelectedObject = rowObject;
			// The selected grid item serves as the ITypeDescriptorContext, which gives the
			// converter access to the row and its current value.
			ITypeDescriptorContext row = (ITypeDescriptorContext)grid.SelectedGridItem;
			return row.PropertyDescriptor.Converter.ConvertFrom(row, CultureInfo.CurrentCulture, text);
		}

		[Fact]
		public void UnparsableTextKeepsTheCurrentValue()
		{
			Assert.Equal(2.5f, Typed(new FloatRow { Level = 2.5f }, "-"));
			// The text exceeds Int32.MaxValue, so an overflow also keeps the current 3, just as
			// the lone "-" keeps 2.5.
			Assert.Equal(3, Typed(new IntRow { Count = 3 }, "99999999999"));
		}
	}
}
