namespace RaltaLia.Settings
{
	/// <summary>
	/// Base of a group of settings kept in a settings file.
	/// </summary>
	public class Setting
	{
	}
}
