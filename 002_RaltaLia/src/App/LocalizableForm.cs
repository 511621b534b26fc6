using System.ComponentModel;
using System.Windows.Forms;

namespace RaltaLia.App
{
	/// <summary>
	/// A form whose texts and layout come from its own resources; Translate applies them again in
	/// the current UI culture, to the form and to each of its controls.
	/// </summary>
	public class LocalizableForm : Form
	{
		public virtual void Translate()
		{
			ComponentResourceManager resources = new ComponentResourceManager(GetType());
			resources.ApplyResources(this, "$this");
			ApplyResources(resources, Controls);
		}

		private static void ApplyResources(ComponentResourceManager resources, Control.ControlCollection controls)
		{
			foreach (Control control in controls)
			{
				resources.ApplyResources(control, control.Name);
				ApplyResources(resources, control.Controls);
			}
		}
	}
}
