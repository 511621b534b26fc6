namespace RaltaLia.Settings.Serialization
{
	/// <summary>
	/// Namespace of the settings serialization, which the instrument settings import.
	/// </summary>
	public static class SettingSerialization
	{
	}
}
