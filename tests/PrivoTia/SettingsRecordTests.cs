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
				return values.Cast<object>().FirstOrDefault(v => !v.Equals(current)) ?? current;
			}
			return null;
		}

		private static bool SameValue(object a, object b)
		{
			if (a is System.Collections.IList x && b is System.Collections.IList y)
				return x.Count == y.Count && Enumerable.Range(0, x.Count).All(i => SameValue(x[i], y[i]));
			return Equals(a, b);
		}

		private static bool RecordEquals(object a, object b)
		{
			MethodInfo typed = a.GetType().GetMethod("Equals", new[] { a.GetType() });
			return typed != null ? (bool)typed.Invoke(a, new[] { b }) : a.Equals(b);
		}

		[Fact]
		public void P2_EachSettingsRecordRoundTripsByValue()
		{
			Type[] records = typeof(LVAppFormProxy).Assembly.GetTypes()
				.Where(t => typeof(IEmsSerializable).IsAssignableFrom(t) && t.IsClass && !t.IsAbstract).ToArray();
			Assert.Equal(22, records.Length);

			foreach (Type t in records)
			{
				object record = Activator.CreateInstance(t);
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
				Assert.False(RecordEquals(record, copy), t.Name + " moved");
			}
		}
	}
}
