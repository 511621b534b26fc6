using RaltaLia.GarmeTec.PrivoTia;
using System;
using System.Linq;

namespace OpcUtil.GarmeTec
{
    /// <summary>
    /// Holds the various EMS instrument states that can be customized / controlled from an OPC manager.
    /// </summary>
    [Serializable]
    public class DataInstThyristor : DataInstrument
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
        /// Used to get / set the knob that controls the synchronous on time.
        /// </summary>
        protected DataItemKnob onTimeSyncKnob;

        /// <summary>
        /// Used to get / set the knob that controls the asynchronous on time.
        /// </summary>
        protected DataItemKnob onTimeAsyncKnob;

        /// <summary>
        /// Used to get / set the meter that displays the delay angle.
        /// </summary>
        protected DataItemMeter firingAngleMeter;

        /// <summary>
        /// Used to get / set the meter that displays the command.
        /// </summary>
        protected DataItemMeter commandMeter;

        /// <summary>
        /// Used to get / set the meter that displays the duty cycle.
        /// </summary>
        protected DataItemMeter dutyCycleMeter;

        /// <summary>
        /// Used to get / set the meter that displays the line current.
        /// </summary>
        protected DataItemMeter lineCurrentMeter;

        /// <summary>
        /// Used to get / set the meter that displays the heatsink recovery time.
        /// </summary>
        protected DataItemMeter recoveryMeter;

        /// <summary>
        /// Used to get / set the LED that indicates that the motor is running.
        /// </summary>
        protected DataItemLed motorRunningLed;

        /// <summary>
        /// Used to get / set the LED that indicates whether an overload condition is detected.
        /// </summary>
        protected DataItemLed overloadLed;

        /// <summary>
        /// Used to get / set the gauge that displays the heat level.
        /// </summary>
        protected DataItemGauge heatMeter;

        /// <summary>
        /// Used to get / set the switch that selects the relay control operation mode.
        /// </summary>
        protected DataItemSwitch relayControlToggle;

        /// <summary>
        /// Used to get / set the switch that starts / stops the controller.
        /// </summary>
        protected DataItemSwitch startStopToggle;

        /// <summary>
        /// Used to get / set the button that starts the motor.
        /// </summary>
        protected DataItemButton motorStartingToggle;

        /// <summary>
        /// Used to get / set the button that stops the motor.
        /// </summary>
        protected DataItemButton motorStoppingToggle;

        /// <summary>
        /// Used to get / set the button that allows to reset the heat sink.
        /// </summary>
        protected DataItemButton overloadButton;

        /// <summary>
        /// Constructor. Initializes the class members.
        /// </summary>
        public DataInstThyristor()
        {
            this.firingAngleKnob = new DataItemKnob();
            this.commandKnob = new DataItemKnob();
            this.onTimeSyncKnob = new DataItemKnob();
            this.onTimeAsyncKnob = new DataItemKnob();
            this.firingAngleMeter = new DataItemMeter();
            this.commandMeter = new DataItemMeter();
            this.dutyCycleMeter = new DataItemMeter();
            this.lineCurrentMeter = new DataItemMeter();
            this.recoveryMeter = new DataItemMeter();
            this.motorRunningLed = new DataItemLed();
            this.overloadLed = new DataItemLed();
            this.heatMeter = new DataItemGauge();
            this.relayControlToggle = new DataItemSwitch();
            this.startStopToggle = new DataItemSwitch();
            this.motorStartingToggle = new DataItemButton();
            this.motorStoppingToggle = new DataItemButton();
            this.overloadButton = new DataItemButton();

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
        /// Used to get / set the meter that displays the delay angle.
        /// </summary>
        public DataItemMeter FiringAngleMeter
        {
            get { return this.firingAngleMeter; }
        }

        /// <summary>
        /// Used to get / set the knob that controls the command.
        /// </summary>
        public DataItemKnob CommandKnob
        {
            get { return this.commandKnob; }
        }

        /// <summary>
        /// Used to get / set the meter that displays the command.
        /// </summary>
        public DataItemMeter CommandMeter
        {
            get { return this.commandMeter; }
        }

        /// <summary>
        /// Used to get / set the switch that selects the relay control operation mode.
        /// </summary>
        public DataItemSwitch RelayControlToggle
        {
            get { return this.relayControlToggle; }
        }

        /// <summary>
        /// Used to get / set the knob that controls the synchronous on time.
        /// </summary>
        public DataItemKnob OnTimeSyncKnob
        {
            get { return this.onTimeSyncKnob; }
        }

        /// <summary>
        /// Used to get / set the knob that controls the asynchronous on time.
        /// </summary>
        public DataItemKnob OnTimeAsyncKnob
        {
            get { return this.onTimeAsyncKnob; }
        }

        /// <summary>
        /// Used to get / set the meter that displays the duty cycle.
        /// </summary>
        public DataItemMeter DutyCycleMeter
        {
            get { return this.dutyCycleMeter; }
        }

        /// <summary>
        /// Used to get / set the button that starts the motor.
        /// </summary>
        public DataItemButton MotorStartingToggle
        {
            get { return this.motorStartingToggle; }
        }

        /// <summary>
        /// Used to get / set the button that stops the motor.
        /// </summary>
        public DataItemButton MotorStoppingToggle
        {
            get { return this.motorStoppingToggle; }
        }

        /// <summary>
        /// Used to get / set the button that allows to reset the heat sink.
        /// </summary>
        public DataItemButton OverloadButton
        {
            get { return this.overloadButton; }
        }

        /// <summary>
        /// Used to get / set the LED that indicates that the motor is running.
        /// </summary>
        public DataItemLed MotorRunningLed
        {
            get { return this.motorRunningLed; }
        }

        /// <summary>
        /// Used to get / set the LED that indicates whether an overload condition is detected.
        /// </summary>
        public DataItemLed OverloadLed
        {
            get { return this.overloadLed; }
        }

        /// <summary>
        /// Used to get / set the meter that displays the line current.
        /// </summary>
        public DataItemMeter LineCurrentMeter
        {
            get { return this.lineCurrentMeter; }
        }

        /// <summary>
        /// Used to get / set the gauge that displays the heat level.
        /// </summary>
        public DataItemGauge HeatGauge
        {
            get { return this.heatMeter; }
        }

        /// <summary>
        /// Used to get / set the meter that displays the heatsink recovery time.
        /// </summary>
        public DataItemMeter RecoveryMeter
        {
            get { return this.recoveryMeter; }
        }

        /// <summary>
        /// Used to get / set the switch that starts / stops the controller.
        /// </summary>
        public DataItemSwitch StartStopToggle
        {
            get { return this.startStopToggle; }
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
            DataInstrument destDataInst = ((DataApp)dataApp).Thyristor;
            CopyAllTo(destDataInst);
        }

        /// <summary>
        /// Copies all the values from this instance (writable only) to the one that is provided as an argument.
        /// </summary>
        /// <param name="dataApp">Data application that holds the destination instrument.</param>
        public override void CopyValues(RaltaLia.Instruments.IDataApp dataApp)
        {
            DataInstrument destDataInst = ((DataApp)dataApp).Thyristor;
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
            return typeof(RaltaLia.GarmeTec.PrivoTia.IEmsOpcThyristorProxy);
        }

        /// <summary>
        /// Adds all the controls to the provided list.
        /// </summary>
        protected void AddControlToList()
        {
            this.controlList.Clear();

            this.controlList.Add(this.firingAngleKnob);
            this.controlList.Add(this.commandKnob);
            this.controlList.Add(this.onTimeSyncKnob);
            this.controlList.Add(this.onTimeAsyncKnob);
            this.controlList.Add(this.firingAngleMeter);
            this.controlList.Add(this.commandMeter);
            this.controlList.Add(this.dutyCycleMeter);
            this.controlList.Add(this.lineCurrentMeter);
            this.controlList.Add(this.recoveryMeter);
            this.controlList.Add(this.motorRunningLed);
            this.controlList.Add(this.overloadLed);
            this.controlList.Add(this.heatMeter);
            this.controlList.Add(this.relayControlToggle);
            this.controlList.Add(this.startStopToggle);
            this.controlList.Add(this.motorStartingToggle);
            this.controlList.Add(this.motorStoppingToggle);
            this.controlList.Add(this.overloadButton);
        }
    }
}
