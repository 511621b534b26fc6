using System;
using System.Xml.Serialization;
using RaltaLia.Instruments;
using System.Drawing;
using System.Windows.Forms;

namespace RaltaLia.GarmeTec.PrivoTia
{
	/// <summary>
	/// Serializable settings of the thyristor control unit instrument.
	/// </summary>
	[Serializable()]
	public class LVThyristorCtrlSerializable : IEmsSerializable
	{
		#region private fields
		// The settings information
		// general values
		private int thyristorType;
		private float firingAngle;
		private float startTime;
		private float stopTime;
		// Q1,Q2,Q3,Q4,Q5 and Q6
		private int q1;
		private int q2;
		private int q3;
		private int q4;
		private int q5;
		private int q6;
		// Single phase mode
		private int startStop;
		private int relayControl;
		private int controlInput;
		private int onTimeControl;
		private int arcCosine;
		private int zeroCrossing;
		// Three phase mode
		private int ctrlModeSinglePhase;
		private int thyristorLoadConfig;
		private int ctrlModeThreePhase;
		private int periodInCycles;
		private float periodInS;
		private int onTimeInCycles;
		private float onTimeInS;
		// PID Control input block
		private int commandInput;
		private float command;
		private float kp;
		private float ki;
		private int feedback;
		private float feedbackMax;
		// general values
		private int cutOffFreq;
		private int inverterLimit;
		// Motor starter specific values
		private int starterMode;
		private float motorFullLoadAmps;
		private int initialTorque;
		private int currentLimit;
		private int tStart;
		private int kickStartTime;
		private int softStop;
		private int overload;
		private int overloadClass;
		// Static VAR compensator specific values
		private int ctrlModeSVC;
		private int tsc1;
		private int tsc2;
		private float svcReference;

		// App Settings

		private Point windowLocation;
		private Size windowSize = new Size(805,619);
		private FormWindowState windowState;
		private double dockRightPortion;
		private int splitter;

		#endregion
		#region constructors
		/// <summary>
		/// Constructor
		/// </summary>
		public LVThyristorCtrlSerializable(){}
		#endregion
		#region public methods

		/// <summary>
		/// Equals method that compare an LVthrystorCtrlSerializable object to another
		/// one.
		/// </summary>
		/// <param name="compare">LVthrystorCtrlSerializable object to compare with the current one</param>
		/// <returns>true if the two LVthrystorCtrlSerializable objects are identical, false otherwise</returns>
		public bool Equals(LVThyristorCtrlSerializable compare)
		{
			// check if this instance is equal to the above one
			if
			(
				ThyristorType != compare.ThyristorType
				|| FiringAngle != compare.FiringAngle
				|| StartTime != compare.StartTime
				|| StopTime != compare.StopTime
				|| Q1 != compare.Q1
				|| Q2 != compare.Q2
				|| Q3 != compare.Q3
				|| Q4 != compare.Q4
				|| Q5 != compare.Q5
				|| Q6 != compare.Q6
				|| StartStop != compare.StartStop
				|| RelayControl != compare.RelayControl
				|| ControlInput != compare.ControlInput
				|| OnTimeControl != compare.OnTimeControl
				|| ArcCosine != compare.ArcCosine
				|| ZeroCrossing != compare.ZeroCrossing
				|| CtrlModeSinglePhase != compare.CtrlModeSinglePhase
				|| ThyristorLoadConfig != compare.ThyristorLoadConfig
				|| CtrlModeThreePhase != compare.CtrlModeThreePhase
				|| PeriodInCycles != compare.PeriodInCycles
				|| PeriodInS != compare.PeriodInS
				|| OnTimeInCycles != compare.OnTimeInCycles
				|| OnTimeInS != compare.OnTimeInS
				|| CommandInput != compare.CommandInput
				|| Command != compare.Command
				|| Kp != compare.Kp
				|| Ki != compare.Ki
				|| Feedback != compare.Feedback
				|| FeedbackMax != compare.FeedbackMax
				|| CutOffFreq != compare.CutOffFreq
				|| InverterLimit != compare.InverterLimit
				|| StarterMode != compare.StarterMode
				|| MotorFullLoadAmps != compare.MotorFullLoadAmps
				|| InitialTorque != compare.InitialTorque
				|| CurrentLimit != compare.CurrentLimit
				|| TStart != compare.TStart
				|| KickStartTime != compare.KickStartTime
				|| SoftStop != compare.SoftStop
				|| Overload != compare.Overload
				|| OverloadClass != compare.OverloadClass
				|| CtrlModeSVC != compare.CtrlModeSVC
				|| Tsc1 != compare.Tsc1
				|| Tsc2 != compare.Tsc2
				|| SVCReference != compare.SVCReference
				|| WindowLocation != compare.WindowLocation
				|| WindowSize != compare.WindowSize
				|| DockRightPortion != compare.DockRightPortion
				|| Splitter != compare.Splitter
			)
			{
				return false;
			}
			// the default route
			return true;
		}
		#endregion
		#region public properties
		/// <summary>
		/// Get or Set the selected thyristor type
		/// </summary>
		public int ThyristorType
		{
			get
			{
				return this.thyristorType;
			}
			set
			{
				this.thyristorType = value;
			}
		}
		/// <summary>
		/// Get or Set the control angle of the firing phase
		/// </summary>
		public float FiringAngle
		{
			get
			{
				return this.firingAngle;
			}
			set
			{
				this.firingAngle = value;
			}
		}
		/// <summary>
		/// Get or Set the start time of the firing
		/// </summary>
		public float StartTime
		{
			get
			{
				return this.startTime;
			}
			set
			{
				this.startTime = value;
			}
		}
		/// <summary>
		/// Get or Set the stop time of the firing
		/// </summary>
		public float StopTime
		{
			get
			{
				return this.stopTime;
			}
			set
			{
				this.stopTime = value;
			}
		}
		/// <summary>
		/// Get or Set the q1 value
		/// </summary>
		public int Q1
		{
			get
			{
				return this.q1;
			}
			set
			{
				this.q1 = value;
			}
		}
		/// <summary>
		/// Get or Set the q2 value
		/// </summary>
		public int Q2
		{
			get
			{
				return this.q2;
			}
			set
			{
				this.q2 = value;
			}
		}
		/// <summary>
		/// Get or Set the q3 value
		/// </summary>
		public int Q3
		{
			get
			{
				return this.q3;
			}
			set
			{
				this.q3 = value;
			}
		}
		/// <summary>
		/// Get or Set the q4 value
		/// </summary>
		public int Q4
		{
			get
			{
				return this.q4;
			}
			set
			{
				this.q4 = value;
			}
		}
		/// <summary>
		/// Get or Set the q5 value
		/// </summary>
		public int Q5
		{
			get
			{
				return this.q5;
			}
			set
			{
				this.q5 = value;
			}
		}
		/// <summary>
		/// Get or Set the q6 value
		/// </summary>
		public int Q6
		{
			get
			{
				return this.q6;
			}
			set
			{
				this.q6 = value;
			}
		}
		/// <summary>
		/// Get or Set the start/stop mode in single phase mode
		/// </summary>
		public int StartStop
		{
			get
			{
				return this.startStop;
			}
			set
			{
				this.startStop = value;
			}
		}
		/// <summary>
		/// Get or Set the relay mode in single phase mode
		/// </summary>
		public int RelayControl
		{
			get
			{
				return this.relayControl;
			}
			set
			{
				this.relayControl = value;
			}
		}
		/// <summary>
		/// Get or Set the control input mode in single phase mode
		/// </summary>
		public int ControlInput
		{
			get
			{
				return this.controlInput;
			}
			set
			{
				this.controlInput = value;
			}
		}
		/// <summary>
		/// Get or Set the on time control time in single phase mode
		/// </summary>
		public int OnTimeControl
		{
			get
			{
				return this.onTimeControl;
			}
			set
			{
				this.onTimeControl = value;
			}
		}
		/// <summary>
		/// Get or Set the arc cos mode in single phase mode
		/// </summary>
		public int ArcCosine
		{
			get
			{
				return this.arcCosine;
			}
			set
			{
				this.arcCosine = value;
			}
		}
		/// <summary>
		/// Get or Set the zero crossing function in single phase mode
		/// </summary>
		public int ZeroCrossing
		{
			get
			{
				return this.zeroCrossing;
			}
			set
			{
				this.zeroCrossing = value;
			}
		}
		/// <summary>
		/// Get or Set the control mode in single phase mode
		/// </summary>
		public int CtrlModeSinglePhase
		{
			get
			{
				return this.ctrlModeSinglePhase;
			}
			set
			{
				this.ctrlModeSinglePhase = value;
			}
		}
		/// <summary>
		/// Get or Set the configuration of the load in three phase mode
		/// </summary>
		public int ThyristorLoadConfig
		{
			get
			{
				return this.thyristorLoadConfig;
			}
			set
			{
				this.thyristorLoadConfig = value;
			}
		}
		/// <summary>
		/// Get or Set the control mode in three phase mode
		/// </summary>
		public int CtrlModeThreePhase
		{
			get
			{
				return this.ctrlModeThreePhase;
			}
			set
			{
				this.ctrlModeThreePhase = value;
			}
		}
		/// <summary>
		/// Get or Set the period in cycle of the output signal in three phase mode
		/// </summary>
		public int PeriodInCycles
		{
			get
			{
				return this.periodInCycles;
			}
			set
			{
				this.periodInCycles = value;
			}
		}
		/// <summary>
		/// Get or Set the period in seconds of the output signal in three phase mode
		/// </summary>
		public float PeriodInS
		{
			get
			{
				return this.periodInS;
			}
			set
			{
				this.periodInS = value;
			}
		}
		/// <summary>
		/// Get or Set the on time in cycle of the output signal in three phase mode
		/// </summary>
		public int OnTimeInCycles
		{
			get
			{
				return this.onTimeInCycles;
			}
			set
			{
				this.onTimeInCycles = value;
			}
		}
		/// <summary>
		/// Get or Set the on time in seconds of the output signal in three phase mode
		/// </summary>
		public float OnTimeInS
		{
			get
			{
				return this.onTimeInS;
			}
			set
			{
				this.onTimeInS = value;
			}
		}
		/// <summary>
		/// Get or Set the command input to the PID Control in three phase mode
		/// </summary>
		public int CommandInput
		{
			get
			{
				return this.commandInput;
			}
			set
			{
				this.commandInput = value;
			}
		}
		/// <summary>
		/// Get or Set the command input to the PID Control in three phase mode
		/// </summary>
		public float Command
		{
			get
			{
				return this.command;
			}
			set
			{
				this.command = value;
			}
		}
		/// <summary>
		/// Get or Set the proportional gain of the PID Control in three phase mode
		/// </summary>
		public float Kp
		{
			get
			{
				return this.kp;
			}
			set
			{
				this.kp = value;
			}
		}
		/// <summary>
		/// Get or Set the integral gain of the PID Control in three phase mode
		/// </summary>
		public float Ki
		{
			get
			{
				return this.ki;
			}
			set
			{
				this.ki = value;
			}
		}
		/// <summary>
		/// Get or Set the feedback of the PID Control in three phase mode
		/// </summary>
		public int Feedback
		{
			get
			{
				return this.feedback;
			}
			set
			{
				this.feedback = value;
			}
		}
		/// <summary>
		/// Get or Set the maximum value of the feedback of the PID control in three phase mode
		/// </summary>
		public float FeedbackMax
		{
			get
			{
				return this.feedbackMax;
			}
			set
			{
				this.feedbackMax = value;
			}
		}
		/// <summary>
		/// Get or Set the cut off frequency
		/// </summary>
		public int CutOffFreq
		{
			get
			{
				return this.cutOffFreq;
			}
			set
			{
				this.cutOffFreq = value;
			}
		}
		/// <summary>
		/// Get or Set the inverter limit
		/// </summary>
		public int InverterLimit
		{
			get
			{
				return this.inverterLimit;
			}
			set
			{
				this.inverterLimit = value;
			}
		}
		/// <summary>
		/// Get or Set the motor starter mode of thyristor control unit
		/// </summary>
		public int StarterMode
		{
			get
			{
				return this.starterMode;
			}
			set
			{
				this.starterMode = value;
			}
		}
		/// <summary>
		/// Get or Set the motor full load current of the motor starter mode
		/// </summary>
		public float MotorFullLoadAmps
		{
			get
			{
				return this.motorFullLoadAmps;
			}
			set
			{
				this.motorFullLoadAmps = value;
			}
		}
		/// <summary>
		/// Get or Set the initial torque of the motor starter mode
		/// </summary>
		public int InitialTorque
		{
			get
			{
				return this.initialTorque;
			}
			set
			{
				this.initialTorque = value;
			}
		}
		/// <summary>
		/// Get or Set the current limit of the motor starter mode
		/// </summary>
		public int CurrentLimit
		{
			get
			{
				return this.currentLimit;
			}
			set
			{
				this.currentLimit = value;
			}
		}
		/// <summary>
		/// Get or Set the t start of the motor starter mode
		/// </summary>
		public int TStart
		{
			get
			{
				return this.tStart;
			}
			set
			{
				this.tStart = value;
			}
		}
		/// <summary>
		/// Get or Set the kick start time of the motor starter mode
		/// </summary>
		public int KickStartTime
		{
			get
			{
				return this.kickStartTime;
			}
			set
			{
				this.kickStartTime = value;
			}
		}
		/// <summary>
		/// Get or Set the soft stop of the motor starter mode
		/// </summary>
		public int SoftStop
		{
			get
			{
				return this.softStop;
			}
			set
			{
				this.softStop = value;
			}
		}
		/// <summary>
		/// Get or Set the overload of the motor starter mode
		/// </summary>
		public int Overload
		{
			get
			{
				return this.overload;
			}
			set
			{
				this.overload = value;
			}
		}
		/// <summary>
		/// Get or Set the overload class of the motor starter mode
		/// </summary>
		public int OverloadClass
		{
			get
			{
				return this.overloadClass;
			}
			set
			{
				this.overloadClass = value;
			}
		}
		/// <summary>
		/// Get or Set the control mode of the static VAR compensator mode
		/// </summary>
		public int CtrlModeSVC
		{
			get
			{
				return this.ctrlModeSVC;
			}
			set
			{
				this.ctrlModeSVC = value;
			}
		}
		/// <summary>
		/// Get or Set the Tsc1 of the static VAR compensator mode 
		/// </summary>
		public int Tsc1
		{
			get
			{
				return this.tsc1;
			}
			set
			{
				this.tsc1 = value;
			}
		}
		/// <summary>
		/// Get or Set the Tsc2 of the static VAR compensator mode 
		/// </summary>
		public int Tsc2
		{
			get
			{
				return this.tsc2;
			}
			set
			{
				this.tsc2 = value;
			}
		}
		/// <summary>
		/// Get or Set the SVC reference of the static VAR compensator 
		/// </summary>
		public float SVCReference
		{
			get
			{
				return this.svcReference;
			}
			set
			{
				this.svcReference = value;
			}
		}
		/// <summary>
		/// Get or Set the location of the upper-left corner of the Form <br />
		///	A location expressed in the desktop coordinate system where the origin is at the upper-left corner of the 
		/// desktop. The desktop origin is set to (0,0).
		/// </summary>
		public Point WindowLocation
		{
			get
			{
				return this.windowLocation;
			}
			set
			{
				this.windowLocation = value;
			}
		}
		/// <summary>
		/// Get or Set the size of the Form with the following parameter <br />
		/// A size representing the size of the form in pixels. By default, the size is 805 x 619.
		/// </summary>
		public Size WindowSize
		{
			get
			{
				return this.windowSize;
			}
			set
			{
				this.windowSize = value;
			}
		}/// <summary>
		 /// Get or Set the state of the Form with the following parameter <br />
		 /// minimized, maximized, normal
		 /// </summary>
		public FormWindowState WindowState
		{
			get
			{
				return this.windowState;
			}
			set
			{
				this.windowState = value;
			}
		}
		/// <summary>
		/// Get or Set the right portion of the docking area
		/// </summary>
		public double DockRightPortion
		{
			get
			{
				return this.dockRightPortion;
			}
			set
			{
				this.dockRightPortion = value;
			}
		}
		/// <summary>
		/// Get or Set the splitter position
		/// </summary>
		public int Splitter
		{
			get
			{
				return this.splitter;
			}
			set
			{
				this.splitter = value;
			}
		}
		#endregion
	}
}
