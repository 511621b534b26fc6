namespace RaltaLia.Instruments
{
	/// <summary>
	/// The set of instruments whose data an IDataInstrument copies into.
	/// </summary>
	public interface IDataApp
	{
	}
}
