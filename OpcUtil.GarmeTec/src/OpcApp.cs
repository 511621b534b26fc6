/*
 * Builds the session-bound version of the data application. Each instrument slot inherited from
 * DataApp is filled with an OPC-backed instrument that reads and writes its nodes through the
 * given session, and each one is then registered in instrumentList. Two more items, a status
 * switch and a product key text, are bound to fixed node identifiers but kept apart from that
 * list.
 */
using Advosol.EasyUA;

namespace OpcUtil.GarmeTec
{
    public class OpcApp : DataApp
    {

        public const string NODE_OBRORA_STATUS = "ns=2;s=Obrora_Status";
        public const string NODE_PRODUCT_KEY = "ns=2;s=Product_Key";

        /// <summary>
        /// Constructor. Initializes the various controls with the session object and node identifiers.
        /// </summary>
        /// <param name="session">The session to which members are connected to (used to get / set values).</param>
        public OpcApp(Session session)
        {
            // Both analog outputs use one class; the AoIndex argument picks which of the two
            // node-name sets each instance binds to.
            this.analogOutput1 = new OpcInstAnalogOutput(session, AoIndex.AO1);
            this.analogOutput2 = new OpcInstAnalogOutput(session, AoIndex.AO2);
            this.chopperCtrl = new OpcInstChopperCtrl(session);
            this.digitalOutput = new OpcInstDigitalOutput(session);
            this.dfig = new OpcInstDfig(session);
            this.dynamometer = new OpcInstDynamometer(session);
            this.generator = new OpcInstGenerator(session);
            this.homeEnergy = new OpcInstHomeEnergy(session);
            this.hvdc = new OpcInstHvdc(session);
            this.metering = new OpcInstMetering(session);
            this.powerSupply = new OpcInstPowerSupply(session);
            this.pwmRectifier = new OpcInstPwmRectifier(session);
            this.svc = new OpcInstSvc(session);
            this.thyristor = new OpcInstThyristor(session);
            this.pmsm = new OpcInstPmsm(session);
            this.statcom = new OpcInstStatcom(session);
            this.synchroscope = new OpcInstSynchroscope(session);
            this.batteryModule = new OpcInstBatteryModule(session);
            this.digitalOutputModule = new OpcInstDigitalOutputModule(session);
            // These two items take their node identifiers straight from the constants above and
            // are not added to instrumentList here.
            this.obroraConnectedToOpc = new OpcItemSwitch(session, NODE_OBRORA_STATUS);
            this.productKey = new OpcItemText(session, NODE_PRODUCT_KEY);

            // Registration follows the order of the assignments above, so anything iterating
            // instrumentList visits the instruments in this sequence.
            this.instrumentList.Add(this.analogOutput1);
            this.instrumentList.Add(this.analogOutput2);
            this.instrumentList.Add(this.chopperCtrl);
            this.instrumentList.Add(this.digitalOutput);
            this.instrumentList.Add(this.dfig);
            this.instrumentList.Add(this.dynamometer);
            this.instrumentList.Add(this.generator);
            this.instrumentList.Add(this.homeEnergy);
            this.instrumentList.Add(this.hvdc);
            this.instrumentList.Add(this.metering);
            this.instrumentList.Add(this.powerSupply);
            this.instrumentList.Add(this.pwmRectifier);
            this.instrumentList.Add(this.svc);
            this.instrumentList.Add(this.thyristor);
            this.instrumentList.Add(this.pmsm);
            this.instrumentList.Add(this.statcom);
            this.instrumentList.Add(this.synchroscope);
            this.instrumentList.Add(this.batteryModule);
            this.instrumentList.Add(this.digitalOutputModule);
        }
    }
}
