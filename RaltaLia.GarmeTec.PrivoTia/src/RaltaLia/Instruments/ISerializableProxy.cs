namespace RaltaLia.Instruments
{
	/// <summary>
	/// Saves and restores an instrument's settings record.
	/// </summary>
	public interface ISerializableProxy
	{
		IEmsSerializable GetSettings();
		void SetSettings(IEmsSerializable settings);
		void SetSettings(IEmsSerializable settings, string daiVersion);
	}
}
