/*
 * A drop-down editor for integer properties of a PropertyBag. EditValue finds the PropertySpec
 * whose name matches the edited property, uses its Bottom and Up as bounds, and opens an
 * LVIntEditorControl. Each ValueChanged from that control is written back to the property at once,
 * using the context and index saved in the fields.
 */
namespace RaltaLia
{
	using System.ComponentModel;
	using System.Drawing.Design;
	using System.Windows.Forms.Design;

	/// <summary>
	/// Summary description for LVIntEditor.
	/// </summary>
	public class LVIntEditor : UITypeEditor
	{
		private ITypeDescriptorContext mContext;
		private int mIndex;

		public LVIntEditor()
		{
		}

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.DropDown;
		}

    public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, System.IServiceProvider provider, object value)
		{
			IWindowsFormsEditorService editorService = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
			// Without the editor service no drop-down can be shown, so null is returned.
			if (editorService == null) return null;
			
			this.mContext = context;
			int itemIndex = 0, high = 0, low = 0;

			bool found = false;
			// If no entry matches, low and high stay 0 and mIndex keeps its previous value.
			while(!found && itemIndex < ((PropertyBag)context.Instance).Properties.Count)
			{
				if(context.PropertyDescriptor.Name == ((PropertyBag)context.Instance).Properties[itemIndex].Name)
				{
					found = true;
					low = (int)((PropertyBag)context.Instance).Properties[itemIndex].Bottom;
					high = (int)((PropertyBag)context.Instance).Properties[itemIndex].Up;
					PropertyBag.PropertySpecDescriptor.ItemOfCurrentEditor = ((PropertyBag)context.Instance).Properties[itemIndex];
					this.mIndex = itemIndex;
				}
				itemIndex++;
			}

			LVIntEditorControl editorControl = new LVIntEditorControl(System.Convert.ToInt32(context.PropertyDescriptor.GetValue(context.PropertyDescriptor).ToString()), low, high, 5, 1);
  
			editorControl.ValueChanged += new System.EventHandler(editorControl_ValueChanged);
			// DropDownControl blocks until the drop-down closes, and the control's final value is
			// then returned.
			editorService.DropDownControl(editorControl);

			return editorControl.Value;
		}

		private void editorControl_ValueChanged(object sender, System.EventArgs e)
		{
      this.mContext.PropertyDescriptor.SetValue(this.mContext.PropertyDescriptor, ((LVIntEditorControl)sender).Value);
      PropertyBag.PropertySpecDescriptor.ItemOfCurrentEditor = ((PropertyBag)mContext.Instance).Properties[mIndex];
		}
	}
}
