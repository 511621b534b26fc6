using System.Windows.Forms;

namespace RaltaLia.Windows.Forms
{
	/// <summary>
	/// Label of the RaltaLia windows.
	/// </summary>
	public class LVLabel : Label
	{
	}
}
