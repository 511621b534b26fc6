using System.Collections;

namespace RaltaLia.Instruments
{
	/// <summary>
	/// The settings and data rows an instrument gives to the data table.
	/// </summary>
	public interface IDataInstrumentProxy
	{
		void GetTableSetting(ref string instrument, ref string instrumentName, ref ArrayList setting);
		void GetTableSettingPart2(ref string instrument, ref string instrumentName, ref ArrayList setting);
		void GetTableData(ref ArrayList data);
		void GetTableDataPart2(ref ArrayList data);
	}
}
