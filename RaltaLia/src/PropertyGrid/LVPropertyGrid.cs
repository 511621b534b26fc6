/*
 * A PropertyGrid for a PropertyBag of settings. A wheel notch on the selected row is handed to the
 * row's converter when it is an IPropertyEventReceiver (Inc*TypeConverter), one notch = delta 1.
 * After each edit, and when another row is selected, LVCommonSettings.ResetValueChanged lets the
 * next edit be written.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RaltaLia
{
	public class LVPropertyGrid : PropertyGrid, IMessageFilter
	{
		private const int WM_MOUSEWHEEL = 0x020A;
		private PropertyBag mBag;

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			Application.AddMessageFilter(this);
		}

		protected override void OnHandleDestroyed(EventArgs e)
		{
			Application.RemoveMessageFilter(this);
			base.OnHandleDestroyed(e);
		}

		protected override void OnSelectedObjectsChanged(EventArgs e)
		{
			if (mBag != null)
				mBag.SetValue -= new PropertySpecEventHandler(Bag_SetValue);
			mBag = SelectedObject as PropertyBag;
			if (mBag != null)
				mBag.SetValue += new PropertySpecEventHandler(Bag_SetValue);
			base.OnSelectedObjectsChanged(e);
		}

		/// <summary>
		/// A refused value raises no PropertyValueChanged, so the edit is also ended once the write
		/// and its error box are over.
		/// </summary>
		private void Bag_SetValue(object sender, PropertySpecEventArgs e)
		{
			if (IsHandleCreated)
				BeginInvoke(new MethodInvoker(LVCommonSettings.ResetValueChanged));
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

		/// <summary>
		/// Takes the wheel messages of the grid and of its inner controls (the row list, the text
		/// box being edited) before they scroll; true when the selected row took the notches.
		/// </summary>
		public bool PreFilterMessage(ref Message m)
		{
			if (m.Msg != WM_MOUSEWHEEL)
				return false;
			Control target = Control.FromHandle(m.HWnd);
			if (target == null || (target != this && !Contains(target)))
				return false;

			PropertyBag bag = SelectedObject as PropertyBag;
			GridItem item = SelectedGridItem;
			if (bag == null || item == null || item.PropertyDescriptor == null || item.PropertyDescriptor.IsReadOnly)
				return false;
			IPropertyEventReceiver receiver = item.PropertyDescriptor.Converter as IPropertyEventReceiver;
			if (receiver == null)
				return false;
			long wParam = m.WParam.ToInt64(), lParam = m.LParam.ToInt64();
			int delta = (short)(wParam >> 16);
			Point p = PointToClient(new Point((short)lParam, (short)(lParam >> 16)));
			for (int i = 0; i < bag.Properties.Count; i++)
			{
				if (bag.Properties[i].Name == item.PropertyDescriptor.Name)
				{
					LVCommonSettings.ResetValueChanged();
					receiver.MouseWheel(delta / 120, p.X, p.Y, item.PropertyDescriptor, bag.Properties[i], ModifierKeys == Keys.Control);
					LVCommonSettings.ResetValueChanged();
					Refresh();
					GridItem root = SelectedGridItem;
					while (root.Parent != null)
						root = root.Parent;
					SelectedGridItem = FindItem(root, item.PropertyDescriptor.Name);
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// The row of that property under item: Refresh builds the rows again (and under Mono selects the first).
		/// </summary>
		private static GridItem FindItem(GridItem item, string name)
		{
			if (item.PropertyDescriptor != null && item.PropertyDescriptor.Name == name)
				return item;
			foreach (GridItem child in item.GridItems)
			{
				GridItem found = FindItem(child, name);
				if (found != null)
					return found;
			}
			return null;
		}
	}
}
