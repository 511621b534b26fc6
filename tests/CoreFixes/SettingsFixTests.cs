using System;
using System.ComponentModel;
using System.Globalization;
using Xunit;

namespace RaltaLia.Tests.CoreFixes
{
	public class SettingsFixTests
	{
		[Fact] // G4
		public void SettingIsReplacedByCategoryAndName()
		{
			LVSettings settings = new LVSettings();
			LVSetting gain = new LVSetting(1, 7, "Gain", "Input", "", typeof(int), null, null, null);
			settings.Add(gain);
			LVSetting other = new LVSetting(2, 7, "Gain", "Input", "", typeof(int), null, null, null);
			settings[gain.Category, gain.Name] = other;
			Assert.Same(other, settings[7]);
		}

		[Fact] // G5
		public void IndexSelectsTheElementsKey()
		{
			LVComboBoxSetting speed = new LVComboBoxSetting(10, 1, "Speed", "Motor", "", typeof(int),
				new LVSettingElement[] { new LVSettingElement("Low", 10), new LVSettingElement("High", 20) }, null, null, null);
			speed.SetValueFromIndex(1);
			Assert.Equal("High", speed.Key);
			Assert.Equal(20, speed.Value);
		}

		public class Probe
		{
			[TypeConverter(typeof(LVFloatTypeConverter))]
			public float Level { get; set; }
		}

		class GridContext : ITypeDescriptorContext
		{
			public object Instance { get; set; }
			public PropertyDescriptor PropertyDescriptor { get; set; }
			public IContainer Container { get { return null; } }
			public void OnComponentChanged() {}
			public bool OnComponentChanging() { return true; }
			public object GetService(Type serviceType) { return null; }
		}

		[Fact] // G13
		public void UnparsableTextKeepsTheCurrentValue()
		{
			Probe probe = new Probe { Level = 2.5f };
			PropertyDescriptor level = TypeDescriptor.GetProperties(probe)["Level"];
			GridContext context = new GridContext { Instance = probe, PropertyDescriptor = level };
			Assert.Equal(2.5f, level.Converter.ConvertFrom(context, CultureInfo.CurrentCulture, "-"));
		}
	}
}
