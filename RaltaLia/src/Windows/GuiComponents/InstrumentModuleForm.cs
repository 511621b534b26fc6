using System.Collections;
using System.Windows.Forms;

namespace RaltaLia.Windows.GuiComponents
{
	/// <summary>
	/// Main window of an instrument module. The host asks it for the instrument's table of settings
	/// and table of data; a module fills them in its overrides.
	/// </summary>
	public class InstrumentModuleForm : Form
	{
		public virtual void GetTableSetting(ref string instrument, ref string instrumentName, ref ArrayList setting)
		{
		}

		public virtual void GetTableSettingPart2(ref string instrument, ref string instrumentName, ref ArrayList setting)
		{
		}

		public virtual void GetTableData(ref ArrayList data)
		{
		}

		public virtual void GetTableDataPart2(ref ArrayList data)
		{
		}
	}
}
