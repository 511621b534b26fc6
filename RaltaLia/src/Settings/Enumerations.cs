/*
 * Two-state setting values: No and Stop are 0, Yes and Start are 1.
 */
namespace RaltaLia.Settings
{
	public enum YesNo
	{
		No = 0,
		Yes = 1
	}

	public enum StartStopStatus
	{
		Stop = 0,
		Start = 1
	}
}
