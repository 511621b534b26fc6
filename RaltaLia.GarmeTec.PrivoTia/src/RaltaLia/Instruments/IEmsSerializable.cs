namespace RaltaLia.Instruments
{
	/// <summary>
	/// Marks an instrument's settings record, passed by value between the host and the instrument.
	/// </summary>
	public interface IEmsSerializable
	{
	}
}
