/*
 * Holds the settings of a home energy window as private fields behind get/set properties that do
 * no checking; the class is marked Serializable and implements IEmsSerializable. The settings
 * cover the DC bus voltage command and its gains, output voltage, power and frequency, active and
 * reactive current commands, PI gains, feed-forward coefficients, six Q switch states, start/stop,
 * MPP tracking and window layout. Choices are held as ints and most quantities as floats. Equals
 * walks the settings in its own order and returns false at the first difference.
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
	/// Class LVHomeEnergySerializable. Class used for defining all the 
	/// constants, enumerators, structures, static methods as well as 
	/// all the properties, events and methods of LVHomeEnergySerializable.
	/// </summary>
	///------------------------------------------------------------------
	[Serializable]
	public class LVHomeEnergySerializable : IEmsSerializable
	{
		/// <summary>
		/// Assigns nothing, so every field keeps its initializer: 805×619 for WindowSize and zero
		/// for the rest.
		/// </summary>
		public LVHomeEnergySerializable()
		{
		}

		/// <summary>
		/// This overload does not replace object.Equals or ==, which still compare references. A
		/// null compare throws NullReferenceException on the first property read.
		/// </summary>
		public bool Equals(LVHomeEnergySerializable compare)
		{
			// Float fields are compared with exact !=, so a NaN in any of them makes an instance
			// unequal even to itself.
			if (this.HomeEnergyType != compare.HomeEnergyType ||
				this.DCBusVoltageCmd != compare.DCBusVoltageCmd ||
				this.DCVoltageKp != compare.DCVoltageKp ||
				this.DCVoltageKi != compare.DCVoltageKi ||
				this.PeakOutputVoltage != compare.PeakOutputVoltage ||
				this.OutputPowerLimit != compare.OutputPowerLimit ||
				this.OutputFrequency != compare.OutputFrequency ||
				this.BatteryMinimumVoltage != compare.BatteryMinimumVoltage ||
				this.ActiveCurrentControl != compare.ActiveCurrentControl ||
				this.ActiveCurrentCommand != compare.ActiveCurrentCommand ||
				this.ReactiveCurrentControl != compare.ReactiveCurrentControl ||
				this.ReactiveCurrentCommand != compare.ReactiveCurrentCommand ||
				this.Kp != compare.Kp ||
				this.Ki != compare.Ki ||
				this.FFCoeffCosCommand != compare.FFCoeffCosCommand ||
				this.FFCoeffSinCommand != compare.FFCoeffSinCommand ||
				this.Q1 != compare.Q1 ||
				this.Q2 != compare.Q2 ||
				this.Q3 != compare.Q3 ||
				this.Q4 != compare.Q4 ||
				this.Q5 != compare.Q5 ||
				this.Q6 != compare.Q6 ||
				this.StartStop != compare.StartStop ||
                this.MPPTrackerType != compare.MPPTrackerType ||
				this.WindowLocation != compare.WindowLocation ||
				this.WindowSize != compare.WindowSize ||
				this.DockRightPortion != compare.DockRightPortion ||
				this.Splitter != compare.Splitter)
				return false;

			// Reached only when every listed property matches.
			return true;
		}

		#region Properties
		private int homeEnergyType;
		public int HomeEnergyType
		{
			get { return this.homeEnergyType; }
			set { this.homeEnergyType = value; }
		}

		/// <summary>
		/// PeakOutputVoltage and OutputFrequency are ints while the other quantities are floats, so
		/// a fractional value cannot be stored in either of them.
		/// </summary>
		private int peakOutputVoltage;
		public int PeakOutputVoltage
		{
			get { return this.peakOutputVoltage; }
			set { this.peakOutputVoltage = value; }
		}

		private float outputPowerLimit;
		public float OutputPowerLimit
		{
			get { return this.outputPowerLimit; }
			set { this.outputPowerLimit = value; }
		}

        //MPP Tracker
        private int mppTracker;
		/// <summary>
		/// The property name differs from its backing field, mppTracker. Serialization driven by
		/// the Serializable attribute records field names, so renaming the field changes the stored
		/// data even if the property keeps its name.
		/// </summary>
		public int MPPTrackerType
		{
			get { return this.mppTracker; }
			set { this.mppTracker = value; }
		}
		
		private int outputFrequency;
		public int OutputFrequency
		{
			get { return this.outputFrequency; }
			set { this.outputFrequency = value; }
		}

		private float batteryMinimumVoltage;
		public float BatteryMinimumVoltage
		{
			get { return this.batteryMinimumVoltage; }
			set { this.batteryMinimumVoltage = value; }
		}

		/// <summary>
		/// ActiveCurrentControl and ReactiveCurrentControl are int choices, each paired with a
		/// float command. Setting a choice does not change or check its command value.
		/// </summary>
		private int activeCurrentControl;
		public int ActiveCurrentControl
		{
			get { return this.activeCurrentControl; }
			set { this.activeCurrentControl = value; }
		}

		private float activeCurrentCommand;
		public float ActiveCurrentCommand
		{
			get { return this.activeCurrentCommand; }
			set { this.activeCurrentCommand = value; }
		}

		private int reactiveCurrentControl;
		public int ReactiveCurrentControl
		{
			get { return this.reactiveCurrentControl; }
			set { this.reactiveCurrentControl = value; }
		}

		private float reactiveCurrentCommand;
		public float ReactiveCurrentCommand
		{
			get { return this.reactiveCurrentCommand; }
			set { this.reactiveCurrentCommand = value; }
		}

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

		private float ffCoeffCosCommand;
		public float FFCoeffCosCommand
		{
			get { return this.ffCoeffCosCommand; }
			set { this.ffCoeffCosCommand = value; }
		}

		private float ffCoeffSinCommand;
		public float FFCoeffSinCommand
		{
			get { return this.ffCoeffSinCommand; }
			set { this.ffCoeffSinCommand = value; }
		}

		private float dCBusVoltageCmd;
		public float DCBusVoltageCmd
		{
			get { return this.dCBusVoltageCmd; }
			set { this.dCBusVoltageCmd = value; }
		}

        /// <summary>
        /// The backing field names dcVoltagekp and dcVoltageki differ in case from their
        /// properties. Renaming the fields changes field-based serialized data.
        /// </summary>
        private float dcVoltagekp;
		public float DCVoltageKp
		{
			get { return this.dcVoltagekp; }
			set { this.dcVoltagekp = value; }
		}

        private float dcVoltageki;
		public float DCVoltageKi
		{
			get { return this.dcVoltageki; }
			set { this.dcVoltageki = value; }
		}

		/// <summary>
		/// Q1 to Q6 are independent ints with no range check in their setters, and Equals compares
		/// each one.
		/// </summary>
		private int q1;
		public int Q1
		{
			get { return this.q1; }
			set { this.q1 = value; }
		}

		private int q2;
		public int Q2
		{
			get { return this.q2; }
			set { this.q2 = value; }
		}

		private int q3;
		public int Q3
		{
			get { return this.q3; }
			set { this.q3 = value; }
		}

		private int q4;
		public int Q4
		{
			get { return this.q4; }
			set { this.q4 = value; }
		}

		private int q5;
		public int Q5
		{
			get { return this.q5; }
			set { this.q5 = value; }
		}

		private int q6;
		public int Q6
		{
			get { return this.q6; }
			set { this.q6 = value; }
		}

		private int startStop;
		public int StartStop
		{
			get { return this.startStop; }
			set { this.startStop = value; }
		}

		/// <summary>
		/// Point is a struct, so replace the whole value; setting X on the property result does not
		/// compile.
		/// </summary>
		private Point windowLocation;
		public Point WindowLocation
		{
			get { return this.windowLocation; }
			set { this.windowLocation = value; }
		}

		/// <summary>
		/// The only non-zero initializer in the class, so a fresh instance differs from one whose
		/// size was set to Size.Empty.
		/// </summary>
		private Size windowSize = new Size(805, 619);
		public Size WindowSize
		{
			get { return this.windowSize; }
			set { this.windowSize = value; }
		}

		private FormWindowState windowState;
		public FormWindowState WindowState
		{
			get { return this.windowState; }
			set { this.windowState = value; }
		}

		private double dockRightPortion; //ratio of the right portion of the splitter to the left
		public double DockRightPortion
		{
			get { return this.dockRightPortion; }
			set { this.dockRightPortion = value; }
		}

		private int splitter;
		public int Splitter
		{
			get { return this.splitter; }
			set { this.splitter = value; }
		}

		#endregion
	}
}
