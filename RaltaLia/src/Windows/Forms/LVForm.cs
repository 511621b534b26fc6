using System;
using System.Windows.Forms;
using RaltaLia.Localization;

namespace RaltaLia.Windows.Forms
{
	/// <summary>
	/// Base window: it has a help provider and is told through OnTranslate when the language changes.
	/// </summary>
	public class LVForm : Form
	{
		protected HelpProvider mHelpProvider = new HelpProvider();

		public LVForm() : base()
		{
			LVLanguage.Translate += new EventHandler(OnTranslate);
		}

		/// <summary>
		/// Called when the language changes; a derived window puts its texts again.
		/// </summary>
		public virtual void OnTranslate(object sender, EventArgs e)
		{
		}

		protected override void Dispose(bool disposing)
		{
			LVLanguage.Translate -= new EventHandler(OnTranslate);
			base.Dispose(disposing);
		}
	}
}
