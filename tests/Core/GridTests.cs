/*
 * Drives LVPropertyGrid over the PropertyBag of DemoSettings. Rows are reached through
 * TypeDescriptor under names such as "!_Gain", protected grid methods are invoked by reflection,
 * and wheel input is simulated by handing a mouse-wheel message to the grid's message filter. The
 * tests cover writes through rows, validator refusal with its error box, read-only state, text
 * converters, wheel stepping with wrap-around, and drop-down editors. Grid tests show a real form
 * and pump messages.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Xunit;

namespace RaltaLia.Tests.Core
{
	[Collection("Core")]
	public class GridTests
	{
		private static PropertyDescriptor Row(PropertyBag bag, string name)
		{
			return TypeDescriptor.GetProperties(bag)[name];
		}

		/// <summary>
		/// Takes the first public or non-public instance method with that name and argument count,
		/// so protected handlers can be called.
		/// </summary>
		private static void Call(object target, string method, params object[] args)
		{
			target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
				.First(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(target, args);
		}

		/// <summary>
		/// Depth-first search by label over the grid items; returns null when no item matches.
		/// </summary>
		private static GridItem Find(GridItem item, string label)
		{
			if (item.Label == label) return item;
			foreach (GridItem child in item.GridItems)
			{
				GridItem found = Find(child, label);
				if (found != null) return found;
			}
			return null;
		}

		private static void WithGrid(PropertyBag bag, Action<LVPropertyGrid> action)
		{
			using (var form = new Form())
			{
				var grid = new LVPropertyGrid { Dock = DockStyle.Fill };
				form.Controls.Add(grid);
				form.Show();
				grid.SelectedObject = bag;
				Application.DoEvents();
				action(grid);
			}
		}

		/// <summary>
		/// Every descendant control, each parent listed before its children.
		/// </summary>
		private static System.Collections.Generic.IEnumerable<Control> All(Control c)
		{
			return c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(All(k)));
		}

		/// <summary>
		/// Climbs from the selected item to the root so that the whole tree is searched.
		/// </summary>
		private static void Select(LVPropertyGrid grid, string label)
		{
			GridItem root = grid.SelectedGridItem;
			while (root.Parent != null) root = root.Parent;
			grid.SelectedGridItem = Find(root, label);
		}

		private static void Wheel(LVPropertyGrid grid, int notches)
		{
			// The message goes to the inner view whose type name ends in GridView. 0x020A is
			// WM_MOUSEWHEEL, and wParam carries the delta in its high word at 120 per notch, so
			// one notch is 120 << 16.
			Control view = All(grid).First(c => c.GetType().Name.EndsWith("GridView"));
			Message m = Message.Create(view.Handle, 0x020A, (IntPtr)(notches * 120 << 16), IntPtr.Zero);
			// A true result means the grid consumed the wheel message.
			Assert.True(grid.PreFilterMessage(ref m));
		}

		[Fact]
		public void EachGridEditIsWrittenAndARefusedOneShowsTheErrorBox()
		{
			var s = new DemoSettings();
			PropertyBag bag = s.Bag();
			WithGrid(bag, grid =>
			{
				// Calling the grid's change handler after each write lets the next write through,
				// so Gain ends at 7; without the grid only the first write is kept, as the next
				// test shows.
				Row(bag, "!_Gain").SetValue(bag, 6f);
				Call(grid, "OnPropertyValueChanged", new PropertyValueChangedEventArgs(grid.SelectedGridItem, 5f));
				Row(bag, "!_Gain").SetValue(bag, 7f);
				Call(grid, "OnPropertyValueChanged", new PropertyValueChangedEventArgs(grid.SelectedGridItem, 6f));
				Assert.Equal(7f, s[(int)DemoId.Gain].Value);

				// 12 is outside 0 to 10, so the domain error box is shown and closed, the value
				// stays 7, and the form is enabled again afterwards.
				var shown = Dialogs.CloseErrorBoxes(() => Row(bag, "!_Gain").SetValue(bag, 12f));
				Assert.Equal(new[] { "The value must be between 0 and 10." }, shown);
				Assert.Equal(7f, s[(int)DemoId.Gain].Value);
				Assert.True(grid.FindForm().Enabled);
				Application.DoEvents();
				Row(bag, "!_Gain").SetValue(bag, 8f);
				Assert.Equal(8f, s[(int)DemoId.Gain].Value);
			});
		}

		[Fact]
		public void WithoutTheGridOnlyTheFirstEditIsWritten()
		{
			var s = new DemoSettings();
			PropertyBag bag = s.Bag();
			// The static changed state is reset before and after the test, so it starts clean and
			// leaves nothing behind for other tests.
			LVCommonSettings.ResetValueChanged();
			Row(bag, "!_Count").SetValue(bag, 4);
			Row(bag, "!_Count").SetValue(bag, 6);
			// Without the grid's change handler, the second write (6) is not taken and Count stays
			// 4.
			Assert.Equal(4, s[(int)DemoId.Count].Value);
			LVCommonSettings.ResetValueChanged();
		}

		[Fact]
		public void ReadOnlyStateReachesTheRow()
		{
			var s = new DemoSettings();
			PropertyBag bag = s.Bag();
			// Only Count is made read-only; Gain must stay editable.
			LVSetting.SetStateSetting(bag, true, s[(int)DemoId.Count]);
			Assert.True(Row(bag, "!_Count").IsReadOnly);
			Assert.False(Row(bag, "!_Gain").IsReadOnly);
		}

		[Fact]
		public void TextConvertersKeepTheNumberInTypedText()
		{
			// The converters keep the leading number of the typed text. "12,7abc" gives 12 as an
			// int, "1,5x" gives 1.5 with the comma read as the decimal separator, and text without
			// a number gives 0.
			Assert.Equal(12, new LVIntTypeConverter().ConvertFrom(null, null, "12,7abc"));
			Assert.Equal(1.5f, new LVFloatTypeConverter().ConvertFrom(null, null, "1,5x"));
			Assert.Equal(0, new LVIntTypeConverter().ConvertFrom(null, null, "abc"));
		}

		[Fact]
		public void WheelNotchesStepTheSelectedRowAndWrapAtTheLimits()
		{
			var s = new DemoSettings();
			PropertyBag bag = s.Bag();
			WithGrid(bag, grid =>
			{
				Select(grid, "!_Gain"); // the second row: Count sorts first
				for (int i = 1; i <= 3; i++)
				{
					Wheel(grid, 1);
					// Each notch adds 0.1 to Gain, giving 5.1, 5.2 and 5.3, while Count stays 3.
					Assert.Equal(5f + i / 10f, (float)s[(int)DemoId.Gain].Value, 3);
					Assert.Equal(3, s[(int)DemoId.Count].Value);
				}

				s[(int)DemoId.Count].Value = 10;
				Select(grid, "!_Count");
				// Count at its upper limit of 10 wraps to 0 on one notch up and back to 10 on one
				// notch down.
				Wheel(grid, 1);
				Assert.Equal(0, s[(int)DemoId.Count].Value);
				Wheel(grid, -1);
				Assert.Equal(10, s[(int)DemoId.Count].Value);
			});
		}

		/// <summary>
		/// A fake design-time context that returns itself for every service, including the editor
		/// service. DropDownControl sets the drop-down's NumericUpDown to Chosen instead of showing
		/// it.
		/// </summary>
		private class EditorContext : ITypeDescriptorContext, IServiceProvider, IWindowsFormsEditorService
		{
			public object Instance { get; set; }
			public PropertyDescriptor PropertyDescriptor { get; set; }
			public IContainer Container { get { return null; } }
			public int Chosen;
			public bool OnComponentChanging() { return true; }
			public void OnComponentChanged() { }
			public object GetService(Type t) { return this; }
			public void CloseDropDown() { }
			public DialogResult ShowDialog(Form dialog) { return DialogResult.OK; }
			public void DropDownControl(Control control)
			{
				control.Controls.OfType<NumericUpDown>().First().Value = Chosen;
			}
		}

		[Fact]
		public void DropDownEditorsWriteTheChosenValue()
		{
			var s = new DemoSettings();
			PropertyBag bag = s.Bag();
			var ctx = new EditorContext { Instance = bag, PropertyDescriptor = Row(bag, "!_Count"), Chosen = 8 };
			// With a value of 3, the int editor returns the 8 chosen in the drop-down and writes
			// it to the setting. It also stores the edited row (index 1, Count) in the static
			// ItemOfCurrentEditor, which is cleared right after.
			Assert.Equal(8, new LVIntEditor().EditValue(ctx, ctx, 3));
			Assert.Equal(8, s[(int)DemoId.Count].Value);
			Assert.Same(bag.Properties[1], PropertyBag.PropertySpecDescriptor.ItemOfCurrentEditor);
			PropertyBag.PropertySpecDescriptor.ItemOfCurrentEditor = null;

			PropertyDescriptor mode = Row(bag, "!_Mode");
			var combo = new EditorContext { Instance = bag, PropertyDescriptor = mode };
			// The combo offers the enum's names as its standard values.
			Assert.Equal(new object[] { "Off", "On" }, mode.Converter.GetStandardValues(combo).Cast<object>().ToArray());
			LVCommonSettings.ResetValueChanged();
			// Setting the row to the text "On" stores the OnOffEnum value, and the row reads back
			// as text.
			mode.SetValue(bag, "On");
			LVCommonSettings.ResetValueChanged();
			Assert.Equal(OnOffEnum.On, s[(int)DemoId.Mode].Value);
			Assert.Equal("On", mode.GetValue(bag));

			// Setting Filter throws if the LKEY_12 text is not a valid dialog filter.
			new OpenFileDialog().Filter = Localization.LVLanguage.GetText("LKEY_12", typeof(LVSetting).Assembly);
		}
	}
}
