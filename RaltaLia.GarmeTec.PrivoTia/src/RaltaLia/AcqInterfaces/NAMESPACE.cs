namespace RaltaLia.AcqInterfaces
{
	// The acquisition interfaces' namespace (imported by BatteryComm.cs); no type of it is used here.
}
