using System.Collections.Generic;
using RaltaLia.Instruments;

namespace OpcUtil.GarmeTec
{
    // <summary>
    // Definition of a class that holds all the OPC controllable components
    // for a GARMETEC OPC server.
    // </summary>
    public class DataApp : IDataApp
    {
        /// <summary>
        /// AnalogOutput1
        /// </summary>
        protected DataInstAnalogOutput analogOutput1 = new DataInstAnalogOutput(AoIndex.AO1);
        /// <summary>
        /// AnalogOutput2
        /// </summary>
        protected DataInstAnalogOutput analogOutput2 = new DataInstAnalogOutput(AoIndex.AO2);
        /// <summary>
        /// ChopperCtrl
        /// </summary>
        protected DataInstChopperCtrl chopperCtrl = new DataInstChopperCtrl();
        /// <summary>
        /// DigitalOutput
        /// </summary>
        protected DataInstDigitalOutput digitalOutput = new DataInstDigitalOutput();
        /// <summary>
        /// Dfig
        /// </summary>
        protected DataInstDfig dfig = new DataInstDfig();
        /// <summary>
        /// Dynamometer
        /// </summary>
        protected DataInstDynamometer dynamometer = new DataInstDynamometer();
        /// <summary>
        /// Generator
        /// </summary>
        protected DataInstGenerator generator = new DataInstGenerator();
        /// <summary>
        /// HomeEnergy
        /// </summary>
        protected DataInstHomeEnergy homeEnergy = new DataInstHomeEnergy();
        /// <summary>
        /// Hvdc
        /// </summary>
        protected DataInstHvdc hvdc = new DataInstHvdc();
        /// <summary>
        /// Metering
        /// </summary>
        protected DataInstMetering metering = new DataInstMetering();
        /// <summary>
        /// PowerSupply
        /// </summary>
        protected DataInstPowerSupply powerSupply = new DataInstPowerSupply();
        /// <summary>
        /// PwmRectifier
        /// </summary>
        protected DataInstPwmRectifier pwmRectifier = new DataInstPwmRectifier();
        /// <summary>
        /// Svc
        /// </summary>
        protected DataInstSvc svc = new DataInstSvc();
        /// <summary>
        /// Thyristor
        /// </summary>
        protected DataInstThyristor thyristor = new DataInstThyristor();
        /// <summary>
        /// Pmsm
        /// </summary>
        protected DataInstPmsm pmsm = new DataInstPmsm();
        /// <summary>
        /// Statcom
        /// </summary>
        protected DataInstStatcom statcom = new DataInstStatcom();
        /// <summary>
        /// Synchroscope
        /// </summary>
        protected DataInstSynchroscope synchroscope = new DataInstSynchroscope();
        /// <summary>
        /// BatteryModule
        /// </summary>
        protected DataInstBatteryModule batteryModule = new DataInstBatteryModule();
        /// <summary>
        /// DigitalOutputModule
        /// </summary>
        protected DataInstDigitalOutputModule digitalOutputModule = new DataInstDigitalOutputModule();

        /// <summary>
        /// Connected to the opc status.
        /// </summary>
        protected DataItemSwitch obroraConnectedToOpc;
        /// <summary>
        /// The product key of the server.
        /// </summary>
        protected DataItemText productKey;
        /// <summary>
        /// The list of all the IDataInstrument.
        /// </summary>
        protected List<IDataInstrument> instrumentList = new List<IDataInstrument>();

        /// <summary>
        /// DataApp Constructor
        /// </summary>
        public DataApp()
            : base()
        {
            obroraConnectedToOpc = new DataItemSwitch();
            productKey = new DataItemText();
        }

        /// <summary>
        /// AnalogOutput1
        /// </summary>
        public DataInstAnalogOutput AnalogOutput1
        {
            get { return analogOutput1; }
        }

        /// <summary>
        /// AnalogOutput2
        /// </summary>
        public DataInstAnalogOutput AnalogOutput2
        {
            get { return analogOutput2; }
        }

        /// <summary>
        /// ChopperCtrl
        /// </summary>
        public DataInstChopperCtrl ChopperCtrl
        {
            get { return chopperCtrl; }
        }

        /// <summary>
        /// DigitalOutput
        /// </summary>
        public DataInstDigitalOutput DigitalOutput
        {
            get { return digitalOutput; }
        }

        /// <summary>
        /// Dfig
        /// </summary>
        public DataInstDfig Dfig
        {
            get { return dfig; }
        }

        /// <summary>
        /// Dynamometer
        /// </summary>
        public DataInstDynamometer Dynamometer
        {
            get { return dynamometer; }
        }

        /// <summary>
        /// Generator
        /// </summary>
        public DataInstGenerator Generator
        {
            get { return generator; }
        }

        /// <summary>
        /// HomeEnergy
        /// </summary>
        public DataInstHomeEnergy HomeEnergy
        {
            get { return homeEnergy; }
        }

        /// <summary>
        /// Hvdc
        /// </summary>
        public DataInstHvdc Hvdc
        {
            get { return hvdc; }
        }

        /// <summary>
        /// Metering
        /// </summary>
        public DataInstMetering Metering
        {
            get { return metering; }
        }

        /// <summary>
        /// PowerSupply
        /// </summary>
        public DataInstPowerSupply PowerSupply
        {
            get { return powerSupply; }
        }

        /// <summary>
        /// PwmRectifier
        /// </summary>
        public DataInstPwmRectifier PwmRectifier
        {
            get { return pwmRectifier; }
        }

        /// <summary>
        /// Svc
        /// </summary>
        public DataInstSvc Svc
        {
            get { return svc; }
        }

        /// <summary>
        /// Thyristor
        /// </summary>
        public DataInstThyristor Thyristor
        {
            get { return thyristor; }
        }

        /// <summary>
        /// Pmsm
        /// </summary>
        public DataInstPmsm Pmsm
        {
            get { return pmsm; }
        }

        /// <summary>
        /// Statcom
        /// </summary>
        public DataInstStatcom Statcom
        {
            get { return statcom; }
        }

        /// <summary>
        /// Synchroscope
        /// </summary>
        public DataInstSynchroscope Synchroscope
        {
            get { return synchroscope; }
        }

        /// <summary>
        /// BatteryModule
        /// </summary>
        public DataInstBatteryModule BatteryModule
        {
            get { return batteryModule; }
        }

        /// <summary>
        /// DigitalOutputModule
        /// </summary>
        public DataInstDigitalOutputModule DigitalOutputModule
        {
            get { return digitalOutputModule; }
        }

        /// <summary>
        /// The instrument list. Do not forget to configure it !
        /// </summary>
        public List<IDataInstrument> InstrumentList
        {
            get { return instrumentList; }
        }

        /// <summary>
        /// The obroraConnectedToOpc
        /// </summary>
        public DataItemSwitch ObroraConnectedToOpc
        {
            get { return obroraConnectedToOpc; }
        }

        /// <summary>
        /// The product key of the OBRORA.
        /// </summary>
        public DataItemText ProductKey
        {
            get { return productKey; }
        }

        /// <summary>
        /// To disconnect from OPC server (run once).
        /// </summary>
        public void Disconnect()
        {
            foreach (IDataInstrument dataSpecific in instrumentList)
            {
                dataSpecific.Disconnect();
            }
        }
    }

}
