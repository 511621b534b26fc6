using System;

namespace RaltaLia.GarmeTec.PrivoTia
{
	/// <summary>
	/// A simulated signal handed to the DAI driver (IEmsDaiController.SetSimulationParameter).
	/// </summary>
	[Serializable]
	public class BraviBexSignal
	{
	}
}
