using System;

namespace RaltaLia.Instruments
{
	/// <summary>
	/// Instrument data sent to the OPC server: the first send carries everything, later ones the values.
	/// </summary>
	[Serializable]
	public class OpcServerEventArgs : EventArgs
	{
		private IDataInstrument dataInst;
		private bool initialData;

		public OpcServerEventArgs(IDataInstrument dataInst, bool initialData)
		{
			this.dataInst = dataInst;
			this.initialData = initialData;
		}

		public IDataInstrument DataInst
		{
			get { return dataInst; }
		}

		public bool InitialData
		{
			get { return initialData; }
		}
	}
}
