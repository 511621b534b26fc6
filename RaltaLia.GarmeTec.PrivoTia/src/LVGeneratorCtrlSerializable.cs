/*
 * Holds the settings of a generator control window as plain properties, each backed by a private
 * field whose setter does no checking. The class is marked Serializable and implements
 * IEmsSerializable. The settings cover synchronization thresholds, voltage regulation, governor
 * speed control and window layout, with mode-like choices kept as bare ints. Equals compares the
 * listed properties one by one and returns false at the first difference. WindowSize is the only
 * field with a non-zero initializer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using RaltaLia.Instruments;
using RaltaLia.Acq;


namespace RaltaLia.GarmeTec.PrivoTia
{
	///------------------------------------------------------------------
	/// <summary>
	/// Class LVGeneratorCtrlSerializable. Class used for defining all the 
	/// constants, enumerators, structures, static methods as well as 
	/// all the properties, events and methods of LVGeneratorCtrlSerializable.
	/// </summary>
	///------------------------------------------------------------------
	[Serializable]
	public class LVGeneratorCtrlSerializable : IEmsSerializable
	{
		/// <summary>
		/// Assigns nothing. A new instance holds 805×619 for WindowSize, (0,0) for WindowLocation,
		/// Normal for WindowState and zero for every other field.
		/// </summary>
		public LVGeneratorCtrlSerializable()
		{
		}

		/// <summary>
		/// This is an overload, not an override of object.Equals, so it runs only when the
		/// argument's static type is this class. Object.Equals, == and hash-based collections still
		/// compare references. A null compare throws NullReferenceException on the first property
		/// read.
		/// </summary>
		public bool Equals(LVGeneratorCtrlSerializable compare)
		{
			// Floats and the double are compared with exact !=, so values that differ only in the
			// last bit count as different. A field holding NaN makes an instance unequal even to
			// itself. Point and Size compare both of their components.
			if (this.GeneratorCtrlType != compare.GeneratorCtrlType ||
				this.StartStop != compare.StartStop ||
                this.NominalVoltage != compare.NominalVoltage ||
                this.LiveBusVoltageThreshold != compare.LiveBusVoltageThreshold ||
                this.VoltageDifference != compare.VoltageDifference ||
                this.FrequencyDifference != compare.FrequencyDifference ||
                this.PhaseDifference != compare.PhaseDifference ||
                this.CBOperateTime != compare.CBOperateTime ||
                this.RelayOutput != compare.RelayOutput ||
                this.DeadBusVoltageThreshold != compare.DeadBusVoltageThreshold ||
                this.DeadTime != compare.DeadTime ||
                this.GeneratorVoltageCommand != compare.GeneratorVoltageCommand ||
                this.VoltageDroop != compare.VoltageDroop ||
                this.VoltageRamp != compare.VoltageRamp ||
                this.ControlMode != compare.ControlMode ||
                this.FiringAngle != compare.FiringAngle ||
                this.MinFiringAngleLimit != compare.MinFiringAngleLimit ||
                this.MaxFiringAngleLimit != compare.MaxFiringAngleLimit ||
                this.VoltageKp != compare.VoltageKp ||
                this.VoltageKi != compare.VoltageKi ||
                this.GovControlMode != compare.GovControlMode ||
                this.SpeedCommand != compare.SpeedCommand ||
                this.SpeedDroop != compare.SpeedDroop ||
                this.Acceleration != compare.Acceleration ||
                this.Kp != compare.Kp ||
                this.Ki != compare.Ki ||
                this.Kd != compare.Kd ||
				this.WindowLocation != compare.WindowLocation ||
				this.WindowSize != compare.WindowSize ||
				this.DockRightPortion != compare.DockRightPortion ||
				this.Splitter != compare.Splitter ||
				this.Splitter8960 != compare.Splitter8960)
				return false;

			// Reached only when every listed property matches.
			return true;
		}

		#region Properties
		private int generatorCtrlType;
		public int GeneratorCtrlType
		{
			get { return this.generatorCtrlType; }
			set { this.generatorCtrlType = value; }
		}

		/// <summary>
		/// Kept as a bare int; the setter accepts any value without a range check, so validation
		/// falls to whoever assigns it.
		/// </summary>
		private int startStop;
		public int StartStop
		{
			get { return this.startStop; }
			set { this.startStop = value; }
		}

        private float nominalVoltage;
        public float NominalVoltage
        {
            get { return this.nominalVoltage; }
            set { this.nominalVoltage = value; }
        }

        private float liveBusVoltageThreshold;
        public float LiveBusVoltageThreshold
        {
            get { return this.liveBusVoltageThreshold; }
            set { this.liveBusVoltageThreshold = value; }
        }

        private float voltageDifference;
        public float VoltageDifference
        {
            get { return this.voltageDifference; }
            set { this.voltageDifference = value; }
        }

        private float frequencyDifference;
        public float FrequencyDifference
        {
            get { return this.frequencyDifference; }
            set { this.frequencyDifference = value; }
        }

        private float phaseDifference;
        public float PhaseDifference
        {
            get { return this.phaseDifference; }
            set { this.phaseDifference = value; }
        }

        private float cbOperateTime;
        public float CBOperateTime
        {
            get { return this.cbOperateTime; }
            set { this.cbOperateTime = value; }
        }

        private int relayOutput;
        public int RelayOutput
        {
            get { return this.relayOutput; }
            set { this.relayOutput = value; }
        }

        private float deadBusVoltageThreshold;
        public float DeadBusVoltageThreshold
        {
            get { return this.deadBusVoltageThreshold; }
            set { this.deadBusVoltageThreshold = value; }
        }

        private float deadTime;
        public float DeadTime
        {
            get { return this.deadTime; }
            set { this.deadTime = value; }
        }

        private float generatorVoltageCommand;
        public float GeneratorVoltageCommand
        {
            get { return this.generatorVoltageCommand; }
            set { this.generatorVoltageCommand = value; }
        }

        private float voltageDroop;
        public float VoltageDroop
        {
            get { return this.voltageDroop; }
            set { this.voltageDroop = value; }
        }

        private float voltageRamp;
        public float VoltageRamp
        {
            get { return this.voltageRamp; }
            set { this.voltageRamp = value; }
        }

        /// <summary>
        /// ControlMode and GovControlMode are separate ints, and Equals checks each of them. No
        /// enum type constrains either one here.
        /// </summary>
        private int controlMode;
        public int ControlMode
        {
            get { return this.controlMode; }
            set { this.controlMode = value; }
        }

        private float firingAngle;
        public float FiringAngle
        {
            get { return this.firingAngle; }
            set { this.firingAngle = value; }
        }

        /// <summary>
        /// Nothing here keeps MinFiringAngleLimit at or below MaxFiringAngleLimit; the two setters
        /// accept any pair of values.
        /// </summary>
        private float minFiringAngleLimit;
        public float MinFiringAngleLimit
        {
            get { return this.minFiringAngleLimit; }
            set { this.minFiringAngleLimit = value; }
        }

        private float maxFiringAngleLimit;
        public float MaxFiringAngleLimit
        {
            get { return this.maxFiringAngleLimit; }
            set { this.maxFiringAngleLimit = value; }
        }

        private float voltageKp;
        public float VoltageKp
        {
            get { return this.voltageKp; }
            set { this.voltageKp = value; }
        }
        
        private float voltageKi;
        public float VoltageKi
        {
            get { return this.voltageKi; }
            set { this.voltageKi = value; }
        }
        
        private int govControlMode;
        public int GovControlMode
        {
            get { return this.govControlMode; }
            set { this.govControlMode = value; }
        }

        private float speedCommand;
        public float SpeedCommand
        {
            get { return this.speedCommand; }
            set { this.speedCommand = value; }
        }

        private float speedDroop;
        public float SpeedDroop
        {
            get { return this.speedDroop; }
            set { this.speedDroop = value; }
        }

        private float acceleration;
        public float Acceleration
        {
            get { return this.acceleration; }
            set { this.acceleration = value; }
        }

        /// <summary>
        /// Kp, Ki and Kd form a separate gain set from VoltageKp and VoltageKi, and Equals compares
        /// all five.
        /// </summary>
        private float kp;
        public float Kp
        {
            get { return this.kp; }
            set { this.kp = value; }
        }

        private float ki;
        public float Ki
        {
            get { return this.ki; }
            set { this.ki = value; }
        }

        private float kd;
        public float Kd
        {
            get { return this.kd; }
            set { this.kd = value; }
        }

		/// <summary>
		/// Point is a struct, so the getter returns a copy. Assign a whole new Point; setting X on
		/// the property result does not compile.
		/// </summary>
		private Point windowLocation;
		public Point WindowLocation
		{
			get { return this.windowLocation; }
			set { this.windowLocation = value; }
		}

		/// <summary>
		/// A fresh instance reports 805 wide by 619 high rather than an empty size. Equals compares
		/// both width and height.
		/// </summary>
		private Size windowSize = new Size(805, 619);
		public Size WindowSize
		{
			get { return this.windowSize; }
			set { this.windowSize = value; }
		}

		/// <summary>
		/// Starts at FormWindowState.Normal, the zero value of that enum.
		/// </summary>
		private FormWindowState windowState;
		public FormWindowState WindowState
		{
			get { return this.windowState; }
			set { this.windowState = value; }
		}

		/// <summary>
		/// Stored as a double with no bounds applied, and compared exactly in Equals.
		/// </summary>
		private double dockRightPortion; //ratio of the right portion of the splitter to the left
		public double DockRightPortion
		{
			get { return this.dockRightPortion; }
			set { this.dockRightPortion = value; }
		}

		/// <summary>
		/// Splitter and Splitter8960 are independent ints stored side by side, and Equals checks
		/// both.
		/// </summary>
		private int splitter;
		public int Splitter
		{
			get { return this.splitter; }
			set { this.splitter = value; }
		}

		private int splitter8960;
		public int Splitter8960
		{
			get { return this.splitter8960; }
			set { this.splitter8960 = value; }
		}
		#endregion
	}
}
