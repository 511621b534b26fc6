namespace RaltaLia.GarmeTec.PrivoTia
{
    using RaltaLia.Instruments;

    /// <summary>
    /// Classes implementing this interface must contain code specific to a particular EMS module.
    /// The implemented methods will then be called whenever a serialized file containing new values is received from the PC.
    /// </summary>
    public interface IEmsOpcProxy
    {
        /// <summary>
        /// Received OPC data is read and adequate GUI controls are updated.
        /// </summary>
        void UpdateFromOpc(IDataInstrument data);
    }
}
