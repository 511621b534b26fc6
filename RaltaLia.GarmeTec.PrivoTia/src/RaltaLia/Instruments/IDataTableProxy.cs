namespace RaltaLia.Instruments
{
	/// <summary>
	/// The host's data table, handed to the DAI driver.
	/// </summary>
	public interface IDataTableProxy
	{
	}
}
