using System.Windows.Forms;

namespace RaltaLia.Windows.Forms
{
	/// <summary>
	/// Button of the RaltaLia windows.
	/// </summary>
	public class LVButton : Button
	{
	}
}
