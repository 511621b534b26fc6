namespace RaltaLia.Instruments
{
	/// <summary>
	/// The OPC data of one instrument. Instances cross remoting by value.
	/// </summary>
	public interface IDataInstrument
	{
		void CopyAllTo(IDataApp app);
		void CopyValues(IDataApp app);
		void Disconnect();
	}
}
