using System.Windows.Forms;

namespace RaltaLia.Instruments
{
	/// <summary>
	/// Window control of an instrument's main form.
	/// </summary>
	public interface IWindowsFormProxy
	{
		Form Owner { set; }
		void Show();
		void Activate();
		void Close();
		object GetRealObject();
		void SetLanguage(string language);
		void SetCurrentLanguage(string language);
		void ResetSettings();
	}
}
