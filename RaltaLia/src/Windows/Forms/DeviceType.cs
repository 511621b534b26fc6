namespace RaltaLia.Windows.Forms
{
	/// <summary>
	/// Kind of meter device.
	/// </summary>
	public enum DeviceType
	{
		None
	}
}
