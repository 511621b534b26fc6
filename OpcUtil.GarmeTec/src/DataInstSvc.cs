using RaltaLia.GarmeTec.PrivoTia;
using System;
using System.Linq;

namespace OpcUtil.GarmeTec
{
    /// <summary>
    /// Holds the various EMS instrument states that can be customized / controlled from an OPC manager.
    /// </summary>
    [Serializable]
    public class DataInstSvc : DataInstrument
    {
        /// <summary>
        /// Used to get / set the knob that controls the delay angle.
        /// </summary>
        protected DataItemKnob firingAngleKnob;

        /// <summary>
        /// Used to get / set the knob that controls the command.
        /// </summary>
        protected DataItemKnob commandKnob;

        /// <summary>
        /// Used to get / set the meter that displays the delay angle.
        /// </summary>
        protected DataItemMeter firingAngleMeter;

        /// <summary>
        /// Used to get / set the LED that indicates the mode of the SVC Regulated TSC 1 module.
        /// </summary>
        protected DataItemLed tsc1Led;

        /// <summary>
        /// Used to get / set the LED that indicates the mode of the SVC Regulated TSC 2 module.
        /// </summary>
        protected DataItemLed tsc2Led;

        /// <summary>
        /// Used to get / set the switch that starts / stops the SVC.
        /// </summary>
        protected DataItemSwitch startStopSwitch;

        /// <summary>
        /// Used to get / set the button that allows to start / stop the SVC Regulated TSC 1 manually.
        /// </summary>
        protected DataItemButton tsc1Button;

        /// <summary>
        /// Used to get / set the button that allows to start / stop the SVC Regulated TSC 2 manually.
        /// </summary>
        protected DataItemButton tsc2Button;

        /// <summary>
        /// Constructor. Initializes the class members.
        /// </summary>
        public DataInstSvc()
        {
            this.firingAngleKnob = new DataItemKnob();
            this.commandKnob = new DataItemKnob();
            this.firingAngleMeter = new DataItemMeter();
            this.tsc1Led = new DataItemLed();
            this.tsc2Led = new DataItemLed();
            this.startStopSwitch = new DataItemSwitch();
            this.tsc1Button = new DataItemButton();
            this.tsc2Button = new DataItemButton();

            AddControlToList();
        }

        //
        // Public properties
        //

        /// <summary>
        /// Used to get / set the knob that controls the delay angle.
        /// </summary>
        public DataItemKnob FiringAngleKnob
        {
            get { return this.firingAngleKnob; }
        }

        /// <summary>
        /// Used to get / set the knob that controls the command.
        /// </summary>
        public DataItemKnob CommandKnob
        {
            get { return this.commandKnob; }
        }

        /// <summary>
        /// Used to get / set the meter that displays the delay angle.
        /// </summary>
        public DataItemMeter FiringAngleMeter
        {
            get { return this.firingAngleMeter; }
        }

        /// <summary>
        /// Used to get / set the LED that indicates the mode of the SVC Regulated TSC 1 module.
        /// </summary>
        public DataItemLed Tsc1Led
        {
            get { return this.tsc1Led; }
        }

        /// <summary>
        /// Used to get / set the LED that indicates the mode of the SVC Regulated TSC 2 module.
        /// </summary>
        public DataItemLed Tsc2Led
        {
            get { return this.tsc2Led; }
        }

        /// <summary>
        /// Used to get / set the switch that starts / stops the SVC.
        /// </summary>
        public DataItemSwitch StartStopSwitch
        {
            get { return this.startStopSwitch; }
        }

        /// <summary>
        /// Used to get / set the button that allows to start / stop the SVC Regulated TSC 1 manually.
        /// </summary>
        public DataItemButton Tsc1Button
        {
            get { return this.tsc1Button; }
        }

        /// <summary>
        /// Used to get / set the button that allows to start / stop the SVC Regulated TSC 2 manually.
        /// </summary>
        public DataItemButton Tsc2Button
        {
            get { return this.tsc2Button; }
        }

        //
        // Public methods.
        //

        /// <summary>
        /// Copies the data from this instance to the one that is provided as an argument.
        /// </summary>
        /// <param name="dataApp">Data application that holds the destination instrument.</param>
        public override void CopyAllTo(RaltaLia.Instruments.IDataApp dataApp)
        {
            DataInstrument destDataInst = ((DataApp)dataApp).Svc;
            CopyAllTo(destDataInst);
        }

        /// <summary>
        /// Copies all the values from this instance (writable only) to the one that is provided as an argument.
        /// </summary>
        /// <param name="dataApp">Data application that holds the destination instrument.</param>
        public override void CopyValues(RaltaLia.Instruments.IDataApp dataApp)
        {
            DataInstrument destDataInst = ((DataApp)dataApp).Svc;
            CopyValuesTo(destDataInst);
        }

        /// <summary>
        /// Converts an OPC instrument to a data instrument; just returns itself for that type of instrument.
        /// Primarily used in conjunction with other methods that may need to convert the other way around.
        /// </summary>
        /// <returns>The data instrument itself.</returns>
        public override RaltaLia.Instruments.IDataInstrument ConvertOpcToData()
        {
            return this;
        }

        /// <summary>
        /// Returns the type of the instrument proxy interface.
        /// </summary>
        /// <returns>The type of the instrument proxy interface.</returns>
        public override Type GetProxyType()
        {
            return typeof(RaltaLia.GarmeTec.PrivoTia.IEmsOpcSvcProxy);
        }

        /// <summary>
        /// Adds all the controls to the provided list.
        /// </summary>
        protected void AddControlToList()
        {
            this.controlList.Clear();

            this.controlList.Add(this.firingAngleKnob);
            this.controlList.Add(this.commandKnob);
            this.controlList.Add(this.firingAngleMeter);
            this.controlList.Add(this.tsc1Led);
            this.controlList.Add(this.tsc2Led);
            this.controlList.Add(this.startStopSwitch);
            this.controlList.Add(this.tsc1Button);
            this.controlList.Add(this.tsc2Button);
        }
    }
}
