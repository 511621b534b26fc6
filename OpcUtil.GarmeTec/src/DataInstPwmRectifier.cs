/*
 * Models the PWM rectifier instrument with ten knobs and a control-type combo box as set-points,
 * plus ten meters, one LED, a start/stop toggle and a text item for an OPC error message, all
 * exposed through getters. The constructor creates the 24 items and registers them in the
 * inherited control list. That list, not the field or property order, decides how items are paired
 * when DataInstrument copies one rectifier into another. The DataApp overloads resolve the
 * PwmRectifier instrument of the application data and delegate to those base copies.
 */
using System;

namespace OpcUtil.GarmeTec
{
	/// <summary>
	/// Summary description for DataInstPwmRectifier.
	/// </summary>
    [Serializable]
    public class DataInstPwmRectifier : DataInstrument
	{
		#region Instrument Data Items
		// Knobs
        protected DataItemKnob activeCurrentKnob;
        protected DataItemKnob reactiveCurrentKnob;
        protected DataItemKnob dutyCycleKnob;
        protected DataItemKnob reactivePowerCommandKnob;
        /// <summary>
        /// The combo box sits among the knob fields and is added with the knobs, at index 4 of the
        /// control list, right after reactivePowerCommandKnob.
        /// </summary>
        protected DataItemComboBox controlTypeComboBox;
        /// <summary>
        /// Fields named InputBox are still DataItemKnob instances, so the value-copy filter treats
        /// them exactly like the knobs.
        /// </summary>
        protected DataItemKnob refVoltageInputBox;
        protected DataItemKnob refVoltageRampInputBox;
        protected DataItemKnob refActivePowerInputBox;
        protected DataItemKnob refReactivePowerInputBox;
        protected DataItemKnob nominalFreqInputBox;
        protected DataItemKnob activePowerLimitInputBox;

		// Meters
        protected DataItemMeter batteryVoltageMeter;
        protected DataItemMeter batteryCurrentMeter;
        protected DataItemMeter batteryPowerMeter;
		protected DataItemMeter dcBusVoltageMeter;
        protected DataItemMeter dcBusPowerMeter;
        protected DataItemMeter inputVoltageMeter;
        protected DataItemMeter inputCurrentMeter;
        protected DataItemMeter inputPowerMeter;
        protected DataItemMeter activePowerMeter;
        protected DataItemMeter reactivePowerMeter;

        // Leds
        protected DataItemLed mpptLed;

        // Switches
        protected DataItemSwitch startStopToggle;

        // OPC error message
        protected DataItemText opcErrorMessage;
		#endregion 

		/// <summary>
		/// Creates every field before AddControlToList runs, so none of the 24 list entries is left
		/// unset.
		/// </summary>
		public DataInstPwmRectifier()
		{
			//
			// Knobs
			//
            activeCurrentKnob = new DataItemKnob();
            reactiveCurrentKnob = new DataItemKnob();
            dutyCycleKnob = new DataItemKnob();
            reactivePowerCommandKnob = new DataItemKnob();
            controlTypeComboBox = new DataItemComboBox();
            refVoltageInputBox = new DataItemKnob();
            refVoltageRampInputBox = new DataItemKnob();
            refActivePowerInputBox = new DataItemKnob();
            refReactivePowerInputBox = new DataItemKnob();
            nominalFreqInputBox = new DataItemKnob();
            activePowerLimitInputBox = new DataItemKnob();

			//
			// Meters
			//
            batteryVoltageMeter = new DataItemMeter();
            batteryCurrentMeter = new DataItemMeter();
            batteryPowerMeter = new DataItemMeter();
			dcBusVoltageMeter = new DataItemMeter();
            dcBusPowerMeter = new DataItemMeter();
            inputVoltageMeter = new DataItemMeter();
            inputCurrentMeter = new DataItemMeter();
            inputPowerMeter = new DataItemMeter();
            activePowerMeter = new DataItemMeter();
            reactivePowerMeter = new DataItemMeter();

            //
            // Leds
            //
            mpptLed = new DataItemLed();

            //
            // Switches
            //
            startStopToggle = new DataItemSwitch();

            // OPC Error messge
            opcErrorMessage = new DataItemText();

			AddControlToList();
		}

		#region Properties
        /// <summary>
        /// The properties are grouped differently from the list order, so reading them in this
        /// order says nothing about each item's index.
        /// </summary>
        public DataItemComboBox ControlTypeComboBox
        {
            get { return controlTypeComboBox; }
        }
        public DataItemKnob NominalFreqInputBox
        {
            get { return nominalFreqInputBox; }
        }
		public DataItemKnob ActiveCurrentKnob
		{
            get { return activeCurrentKnob; }
		}
        public DataItemMeter DcBusVoltageMeter
		{
			get { return dcBusVoltageMeter; }
		}
        public DataItemMeter BatteryVoltageMeter
        {
            get { return batteryVoltageMeter; }
        }
        public DataItemMeter BatteryCurrentMeter
        {
            get { return batteryCurrentMeter; }
        }
        public DataItemMeter BatteryPowerMeter
        {
            get { return batteryPowerMeter; }
        }
        public DataItemMeter InputVoltageMeter
        {
            get { return inputVoltageMeter; }
        }
        public DataItemMeter InputCurrentMeter
        {
            get { return inputCurrentMeter; }
        }
        public DataItemMeter InputPowerMeter
        {
            get { return inputPowerMeter; }
        }
        public DataItemKnob ReactiveCurrentKnob
        {
            get { return reactiveCurrentKnob; }
        }
        public DataItemMeter DcBusPowerMeter
        {
            get { return dcBusPowerMeter; }
        }
        public DataItemKnob DutyCycleKnob
        {
            get { return dutyCycleKnob; }
        }
        public DataItemKnob ReactivePowerCommandKnob
        {
            get { return reactivePowerCommandKnob; }
        }
        public DataItemKnob ActivePowerLimitInputBox
        {
            get { return activePowerLimitInputBox; }
        }

        public DataItemKnob RefVoltageInputBox
        {
            get { return refVoltageInputBox; }
        }
        public DataItemKnob RefVoltageRampInputBox
        {
            get { return refVoltageRampInputBox; }
        }
        public DataItemKnob RefActivePowerInputBox
        {
            get { return refActivePowerInputBox; }
        }
        public DataItemKnob RefReactivePowerInputBox
        {
            get { return refReactivePowerInputBox; }
        }

		public DataItemSwitch StartStopToggle
		{
			get { return startStopToggle; }
		}
        public DataItemMeter ActivePowerMeter
        {
            get { return activePowerMeter; }
        }
        public DataItemMeter ReactivePowerMeter
        {
            get { return reactivePowerMeter; }
        }
        public DataItemLed MPPTLed
        {
            get { return mpptLed; }
        }

        public DataItemText OpcErrorMessage
        {
            get { return opcErrorMessage; }
        }
		#endregion

        /// <summary>
        /// Casts to DataApp, so another IDataApp implementation raises InvalidCastException. Then
        /// all 24 items are fully copied to the PwmRectifier counterpart, pairing entries by list
        /// index.
        /// </summary>
        public override void CopyAllTo(RaltaLia.Instruments.IDataApp dataApp)
        {
            DataInstrument inst = ((DataApp)dataApp).PwmRectifier;
            this.CopyAllTo(inst);
        }

        /// <summary>
        /// By default only the ten meters and mpptLed pass the base filter. The knobs, the combo
        /// box, the toggle and the error text are copied only when ExternControl is true.
        /// </summary>
        public override void CopyValues(RaltaLia.Instruments.IDataApp dataApp)
        {
            DataInstrument inst = ((DataApp)dataApp).PwmRectifier;
            this.CopyValuesTo(inst);
        }

        /// <summary>
        /// Returns this object itself, so callers work on the same instance.
        /// </summary>
        public override RaltaLia.Instruments.IDataInstrument ConvertOpcToData()
        {
            return this;
        }

        /// <summary>
        /// Reports the proxy interface type for the rectifier without creating a proxy.
        /// </summary>
        public override Type GetProxyType()
        {
            return typeof(RaltaLia.GarmeTec.PrivoTia.IEmsOpcPwmRectifierProxy);
        }

		#region Private Methods
		/// <summary>
		/// Add all the controls in the controls arraylist.
		/// </summary>
		protected void AddControlToList()
		{
			// Clearing first keeps the list at 24 entries when called again. The Add order fixes
			// each index: knobs and combo box 0 to 10, meters 11 to 20, LED 21, toggle 22 and
			// error text 23.
			controlList.Clear();

			// Knobs
            controlList.Add(activeCurrentKnob);
            controlList.Add(reactiveCurrentKnob);
            controlList.Add(dutyCycleKnob);
            controlList.Add(reactivePowerCommandKnob);
            controlList.Add(controlTypeComboBox);
            controlList.Add(refVoltageInputBox);
            controlList.Add(refVoltageRampInputBox);
            controlList.Add(refActivePowerInputBox);
            controlList.Add(refReactivePowerInputBox);
            // activePowerLimitInputBox is added ahead of nominalFreqInputBox, the reverse of their
            // declaration order, so they take indexes 9 and 10 respectively.
            controlList.Add(activePowerLimitInputBox);
            controlList.Add(nominalFreqInputBox);
			// Meters
            controlList.Add(batteryVoltageMeter);
            controlList.Add(batteryCurrentMeter);
            controlList.Add(batteryPowerMeter);
            controlList.Add(dcBusVoltageMeter);
            controlList.Add(dcBusPowerMeter);
            controlList.Add(inputVoltageMeter);
            controlList.Add(inputCurrentMeter);
            controlList.Add(inputPowerMeter);
            controlList.Add(activePowerMeter);
            controlList.Add(reactivePowerMeter);

            // Leds
            controlList.Add(mpptLed);

			// Switches
			controlList.Add(startStopToggle);

            // OPC Error message
            controlList.Add(opcErrorMessage);
		}
		#endregion

	}
}
