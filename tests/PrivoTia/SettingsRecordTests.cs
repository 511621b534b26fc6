/*
 * Uses reflection to check the settings records: every concrete class in LVAppFormProxy's assembly
 * that implements IEmsSerializable. Changed gives each readable and writable property a new value.
 * BinaryFormatter then copies the record, and SameValue and RecordEquals compare the copy property
 * by property and through the record's own Equals. The other tests check that Equals notices each
 * changed property and that the eight chopper ramp properties hold separate values.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using RaltaLia.GarmeTec.PrivoTia;
using RaltaLia.Instruments;
using Xunit;

namespace RaltaLia.Tests.PrivoTia
{
	public class SettingsRecordTests
	{
		/// <summary>
		/// A value other than the default for a property of a settings record.
		/// </summary>
		private static object Changed(Type t, object current)
		{
			// Each handled type gets a value derived from the current one. Null marks a type this
			// helper does not handle.
			if (t == typeof(int)) return (int)current + 3;
			if (t == typeof(float)) return (float)current + 2.5f;
			if (t == typeof(double)) return (double)current + 1.5;
			if (t == typeof(bool)) return !(bool)current;
			if (t == typeof(string)) return "changed";
			if (t == typeof(Point)) return new Point(12, 34);
			if (t == typeof(Size)) return new Size(56, 78);
			if (t.IsEnum)
			{
				Array values = Enum.GetValues(t);
				// The first enum member unequal to the current value is chosen. An enum with a
				// single member gives the current value back.
				return values.Cast<object>().FirstOrDefault(v => !v.Equals(current)) ?? current;
			}
			return null;
		}

		private static bool SameValue(object a, object b)
		{
			// Lists are compared item by item, recursively. A serialized copy holds new list
			// instances, so comparing the list objects themselves would not compare their
			// contents.
			if (a is System.Collections.IList x && b is System.Collections.IList y)
				return x.Count == y.Count && Enumerable.Range(0, x.Count).All(i => SameValue(x[i], y[i]));
			return Equals(a, b);
		}

		private static bool RecordEquals(object a, object b)
		{
			// A public Equals that takes the record's own type is preferred when present.
			// Otherwise the object overload is called.
			MethodInfo typed = a.GetType().GetMethod("Equals", new[] { a.GetType() });
			return typed != null ? (bool)typed.Invoke(a, new[] { b }) : a.Equals(b);
		}

		[Fact]
		public void EachSettingsRecordRoundTripsByValue()
		{
			Type[] records = typeof(LVAppFormProxy).Assembly.GetTypes()
				.Where(t => typeof(IEmsSerializable).IsAssignableFrom(t) && t.IsClass && !t.IsAbstract).ToArray();
			// The count pins the number of record classes, so adding or removing one fails here
			// until the number is updated.
			Assert.Equal(22, records.Length);

			foreach (Type t in records)
			{
				object record = Activator.CreateInstance(t);
				// Indexers and properties that can't be both read and written are left out. Only
				// these properties are changed and compared after the copy.
				PropertyInfo[] properties = t.GetProperties().Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0).ToArray();
				foreach (PropertyInfo p in properties)
				{
					object value = Changed(p.PropertyType, p.GetValue(record));
					if (value != null)
						p.SetValue(record, value);
				}

				BinaryFormatter formatter = new BinaryFormatter();
				MemoryStream stream = new MemoryStream();
				formatter.Serialize(stream, record);
				stream.Position = 0;
				object copy = formatter.Deserialize(stream);

				Assert.NotSame(record, copy);
				foreach (PropertyInfo p in properties)
					Assert.True(SameValue(p.GetValue(record), p.GetValue(copy)), t.Name + "." + p.Name);
				Assert.True(RecordEquals(record, copy), t.Name);

				// A moved window is a change the record's Equals detects.
				t.GetProperty("WindowLocation").SetValue(copy, new Point(1, 2));
				// Each record is expected to have a WindowLocation property. GetProperty returns
				// null for a type without one, and that type fails here.
				Assert.False(RecordEquals(record, copy), t.Name + " moved");
			}
		}

		[Fact]
		public void EqualsSeesEachChangedSetting()
		{
			Type[] records = { typeof(LVGeneratorCtrlSerializable), typeof(LVHomeEnergySerializable), typeof(LVPmsmSerializable),
				typeof(LVPwmRectifierSerializable), typeof(LVStatComSerializable), typeof(LVThyristorCtrlSerializable) };
			foreach (Type t in records)
				foreach (PropertyInfo p in t.GetProperties().Where(p => p.CanWrite && p.Name != "WindowState"))
				{
					object record = Activator.CreateInstance(t), other = Activator.CreateInstance(t);
					// A fresh pair is made for each property, so only that one property differs
					// when Equals is checked.
					p.SetValue(other, Changed(p.PropertyType, p.GetValue(other)));
					if (SameValue(p.GetValue(record), p.GetValue(other)))
						continue; // an enum of one value
					Assert.False(RecordEquals(record, other), t.Name + "." + p.Name);
				}

			// Set against null or another record, Equals answers false.
			Assert.False(new LVPhasorEmsSerializable().Equals(null));
			Assert.False(new LVPhasorEmsSerializable().Equals(new LVHarmonicEmsSerializable()));
		}

		[Fact]
		public void ChopperRampsKeepTheirOwnValues()
		{
			LVChopperCtrlSerializable c = new LVChopperCtrlSerializable { AccRampChopper = 1, DecRampChopper = 2, AccRampChopper4Q = 3,
				DecRampChopper4Q = 4, AccRampInverter = 5, DecRampInverter = 6, AccRampFeedback = 7, DecRampFeedback = 8 };
			// Distinct values 1 to 8 show that each ramp property keeps its own value. A setter or
			// getter tied to another ramp's value would break the order.
			Assert.Equal(new float[] { 1, 2, 3, 4, 5, 6, 7, 8 }, new[] { c.AccRampChopper, c.DecRampChopper, c.AccRampChopper4Q,
				c.DecRampChopper4Q, c.AccRampInverter, c.DecRampInverter, c.AccRampFeedback, c.DecRampFeedback });
		}
	}
}
