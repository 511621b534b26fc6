using Advosol.EasyUA;
using System;
using RaltaLia.Instruments;

namespace OpcUtil.GarmeTec
{
    /// <summary>
    /// OPC instrument holding the data items related to DIGITAL OUTPUT module controls.
    /// </summary>
    [Serializable]
    public class OpcInstDigitalOutput : DataInstDigitalOutput
    {
        public const string NODE_OUTPUT1_STARTED = "ns=2;s=DO_Output1_Started";
        public const string NODE_OUTPUT2_STARTED = "ns=2;s=DO_Output2_Started";

        /// <summary>
        /// Constructor. Initializes the various controls with the session object and node identifiers.
        /// </summary>
        /// <param name="session">The session to which members are connected to (used to get / set values).</param>
        public OpcInstDigitalOutput(Session session)
        {
            // DIGITAL OUTPUT switch controls.
            this.output1StartSwitch = new OpcItemSwitch(session, NODE_OUTPUT1_STARTED);
            this.output2StartSwitch = new OpcItemSwitch(session, NODE_OUTPUT2_STARTED);
            AddControlToList();
        }


        //
        // Public methods.
        //

        /// <summary>
        /// Converts an OPC instrument to a data instrument.
        /// Primarily used in conjunction with other methods that may need to convert the other way around.
        /// </summary>
        /// <returns>The corresponding data type instrument instance of this instrument..</returns>
        public override IDataInstrument ConvertOpcToData()
        {
            DataApp dataApp = new DataApp();
            CopyAllTo(dataApp);
            return dataApp.DigitalOutput;
        }
    }
}
