namespace RaltaLia.Acq
{
	/// <summary>
	/// An acquisition controller (a DAI driver). The host creates it and hands it in.
	/// </summary>
	public interface IController
	{
	}
}
