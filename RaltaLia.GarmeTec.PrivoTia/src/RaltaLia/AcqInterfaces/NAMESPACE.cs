namespace RaltaLia.AcqInterfaces
{
	// The acquisition interfaces' namespace (imported by PrivoTia.cs); no type of it is used here.
}
