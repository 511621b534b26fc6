using System;
using System.ComponentModel;
using System.Windows.Forms;
using RaltaLia.Localization;

namespace RaltaLia.App
{
	/// <summary>
	/// A form whose texts and layout come from its own resources; Translate applies them again in
	/// the current UI culture, to the form and to each of its controls. It runs each time
	/// LVLanguage.Translate is raised.
	/// </summary>
	public class LocalizableForm : Form
	{
		public LocalizableForm()
		{
			LVLanguage.Translate += new EventHandler(LVLanguage_Translate);
		}

		private void LVLanguage_Translate(object sender, EventArgs e)
		{
			Translate();
		}

		protected override void Dispose(bool disposing)
		{
			LVLanguage.Translate -= new EventHandler(LVLanguage_Translate);
			base.Dispose(disposing);
		}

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
