using System;

namespace RaltaLia.Instruments
{
	/// <summary>
	/// Creates the proxy of an instrument for a (remote) host.
	/// </summary>
	public interface IFactory
	{
		object CreateInstance(Type interfaceType, object[] args);
		object CreateMultiInstance(Type type, int index, object[] args);
	}
}
