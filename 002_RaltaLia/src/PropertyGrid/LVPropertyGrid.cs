/*
 * A PropertyGrid for a PropertyBag of settings. A wheel notch on the selected row is handed to the
 * row's converter when it is an IPropertyEventReceiver (Inc*TypeConverter), one notch = delta 1.
 * After each edit, and when another row is selected, LVCommonSettings.ResetValueChanged lets the
 * next edit be written.
 */
using System.Windows.Forms;

namespace RaltaLia
{
	public class LVPropertyGrid : PropertyGrid
	{
		public LVPropertyGrid()
		{
			foreach (Control control in Controls)
				HookWheel(control);
		}

		protected override void OnControlAdded(ControlEventArgs e)
		{
			HookWheel(e.Control);
			base.OnControlAdded(e);
		}

		private void HookWheel(Control control)
		{
			control.MouseWheel += new MouseEventHandler(Grid_MouseWheel);
			control.ControlAdded += new ControlEventHandler(Child_ControlAdded);
			foreach (Control child in control.Controls)
				HookWheel(child);
		}

		private void Child_ControlAdded(object sender, ControlEventArgs e)
		{
			HookWheel(e.Control);
		}

		protected override void OnPropertyValueChanged(PropertyValueChangedEventArgs e)
		{
			PropertyBag.PropertySpecDescriptor.ItemOfCurrentEditor = null;
			LVCommonSettings.ResetValueChanged();
			base.OnPropertyValueChanged(e);
		}

		protected override void OnSelectedGridItemChanged(SelectedGridItemChangedEventArgs e)
		{
			PropertyBag.PropertySpecDescriptor.ItemOfCurrentEditor = null;
			LVCommonSettings.ResetValueChanged();
			base.OnSelectedGridItemChanged(e);
		}

		private void Grid_MouseWheel(object sender, MouseEventArgs e)
		{
			PropertyBag bag = SelectedObject as PropertyBag;
			GridItem item = SelectedGridItem;
			if (bag == null || item == null || item.PropertyDescriptor == null || item.PropertyDescriptor.IsReadOnly)
				return;
			IPropertyEventReceiver receiver = item.PropertyDescriptor.Converter as IPropertyEventReceiver;
			if (receiver == null)
				return;
			for (int i = 0; i < bag.Properties.Count; i++)
			{
				if (bag.Properties[i].Name == item.PropertyDescriptor.Name)
				{
					LVCommonSettings.ResetValueChanged();
					receiver.MouseWheel(e.Delta / 120, e.X, e.Y, item.PropertyDescriptor, bag.Properties[i], ModifierKeys == Keys.Control);
					LVCommonSettings.ResetValueChanged();
					if (e is HandledMouseEventArgs)
						((HandledMouseEventArgs)e).Handled = true;
					Refresh();
					break;
				}
			}
		}
	}
}
