/*
 * Stores a snapshot of a rectifier screen: a flat set of numeric and enum settings together with
 * the window's location, size, state, dock portion and splitter position. Each field is a plain
 * value behind a pass-through property, so serialization and Equals see the same data. Equals
 * compares every property except WindowState, so two snapshots that differ only in window state
 * count as equal. A new field changes the result of Equals only once it is added to that
 * comparison.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using RaltaLia.Instruments;

namespace RaltaLia.GarmeTec.PrivoTia
{
	/// <summary>
	/// With [Serializable], runtime serialization writes the private fields rather than the
	/// properties. Renaming a field or changing its type therefore changes the stored form and can
	/// stop earlier streams from loading.
	/// </summary>
	[Serializable()]
	public class LVPwmRectifierSerializable : IEmsSerializable
	{
		private int pwmRectifierType;
		private float activeCurrentCommand;
		private float reactiveCurrentCommand;
		private int phaseAjuster;
		private float activeCurrentKp;
		private float activeCurrentKi;
		private float reactiveCurrentKp;
		private float reactiveCurrentKi;
		private float dcBusVoltage;
		private float controllerKp;
		private float controllerKi;
		private float dutyCycle;
		private float reactivePowerCommand;
		private float idKp;
		private float idKi;
		private float iqKp;
		private float iqKi;
		private float dcBusKp;
		private float dcBusKi;
		private float powerLimit;
		private float powerIntGain;
		private BraviBexPwmRectifier.ArrayConfigurationEnum arrayConfiguration;
		private float refFrequency;
		private BraviBexPwmRectifier.ControlTypeEnum controlType;
		private float idPropGain;
		private float idIntGain;
		private float iqPropGain;
		private float iqIntGain;
		private float refVoltage;
		private float refVoltageRamp;
		private float edPropGain;
		private float edIntGain;
		private float eqPropGain;
		private float eqIntGain;
		private float refActivePower;
		private float refReactivePower;
		private float voltageReference;
		private int startStop;
		private Point windowLocation;
		/// <summary>
		/// A new instance starts with this size. The other window fields start at their defaults:
		/// location (0, 0), FormWindowState.Normal, dock portion 0 and splitter 0.
		/// </summary>
		private Size windowSize = new Size(805, 619);
		private FormWindowState windowState;
		private double dockRightPortion;
		private int splitter;
		public LVPwmRectifierSerializable()
		{
		}
	
		/// <summary>
		/// This overloads object.Equals(object) rather than overriding it, so calls made through
		/// object still compare references. Passing null as compare throws NullReferenceException
		/// at the first property read. Floats and the double are compared with !=, so a NaN in any
		/// of them makes a snapshot unequal even to itself, while 0.0 and -0.0 compare equal.
		/// </summary>
		public bool Equals(LVPwmRectifierSerializable compare)
		{
			// The check stops at the first property that differs. WindowLocation and WindowSize
			// are compared by value through the Point and Size operators.
			if(PwmRectifierType!=compare.PwmRectifierType
				||ActiveCurrentCommand!=compare.ActiveCurrentCommand
				||ReactiveCurrentCommand!=compare.ReactiveCurrentCommand
				||PhaseAjuster!=compare.PhaseAjuster
				||ActiveCurrentKp!=compare.ActiveCurrentKp
				||ActiveCurrentKi!=compare.ActiveCurrentKi
				||ReactiveCurrentKp!=compare.ReactiveCurrentKp
				||ReactiveCurrentKi!=compare.ReactiveCurrentKi
				||DCBusVoltage!=compare.DCBusVoltage
				||ControllerKp!=compare.ControllerKp
				||ControllerKi!=compare.ControllerKi
				||DutyCycle!=compare.DutyCycle
				||ReactivePowerCommand!=compare.ReactivePowerCommand
				||IdKp!=compare.IdKp
				||IdKi!=compare.IdKi
				||IqKp!=compare.IqKp
				||IqKi!=compare.IqKi
				||DcBusKp!=compare.DcBusKp
				||DcBusKi!=compare.DcBusKi
				||PowerLimit!=compare.PowerLimit
				||PowerIntGain!=compare.PowerIntGain
				||ArrayConfiguration!=compare.ArrayConfiguration
				||RefFrequency!=compare.RefFrequency
				||ControlType!=compare.ControlType
				||IdPropGain!=compare.IdPropGain
				||IdIntGain!=compare.IdIntGain
				||IqPropGain!=compare.IqPropGain
				||IqIntGain!=compare.IqIntGain
				||RefVoltage!=compare.RefVoltage
				||RefVoltageRamp!=compare.RefVoltageRamp
				||EdPropGain!=compare.EdPropGain
				||EdIntGain!=compare.EdIntGain
				||EqPropGain!=compare.EqPropGain
				||EqIntGain!=compare.EqIntGain
				||RefActivePower!=compare.RefActivePower
				||RefReactivePower!=compare.RefReactivePower
				||VoltageReference!=compare.VoltageReference
				||StartStop!=compare.StartStop
				||WindowLocation!=compare.WindowLocation
				||WindowSize!=compare.WindowSize
				||DockRightPortion!=compare.DockRightPortion
				||Splitter!=compare.Splitter)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Like every property in this class, this is a plain pass-through with no range check;
		/// this setting is stored as an int rather than an enum.
		/// </summary>
		public int PwmRectifierType
		{ 
			get{return pwmRectifierType;}
			set{pwmRectifierType=value;}
		}

		public float ActiveCurrentCommand
		{ 
			get{return activeCurrentCommand;}
			set{activeCurrentCommand=value;}
		}

		public float ReactiveCurrentCommand
		{ 
			get{return reactiveCurrentCommand;}
			set{reactiveCurrentCommand=value;}
		}

		public int PhaseAjuster
		{ 
			get{return phaseAjuster;}
			set{phaseAjuster=value;}
		}

		public float ActiveCurrentKp
		{ 
			get{return activeCurrentKp;}
			set{activeCurrentKp=value;}
		}

		public float ActiveCurrentKi
		{ 
			get{return activeCurrentKi;}
			set{activeCurrentKi=value;}
		}

		public float ReactiveCurrentKp
		{ 
			get{return reactiveCurrentKp;}
			set{reactiveCurrentKp=value;}
		}

		public float ReactiveCurrentKi
		{ 
			get{return reactiveCurrentKi;}
			set{reactiveCurrentKi=value;}
		}

		public float DCBusVoltage
		{ 
			get{return dcBusVoltage;}
			set{dcBusVoltage=value;}
		}

		public float ControllerKp
		{ 
			get{return controllerKp;}
			set{controllerKp=value;}
		}

		public float ControllerKi
		{ 
			get{return controllerKi;}
			set{controllerKi=value;}
		}

		public float DutyCycle
		{ 
			get{return dutyCycle;}
			set{dutyCycle=value;}
		}

		public float ReactivePowerCommand
		{ 
			get{return reactivePowerCommand;}
			set{reactivePowerCommand=value;}
		}

		public float IdKp
		{ 
			get{return idKp;}
			set{idKp=value;}
		}

		public float IdKi
		{ 
			get{return idKi;}
			set{idKi=value;}
		}

		public float IqKp
		{ 
			get{return iqKp;}
			set{iqKp=value;}
		}

		public float IqKi
		{ 
			get{return iqKi;}
			set{iqKi=value;}
		}

		public float DcBusKp
		{ 
			get{return dcBusKp;}
			set{dcBusKp=value;}
		}

		public float DcBusKi
		{ 
			get{return dcBusKi;}
			set{dcBusKi=value;}
		}
		public float PowerLimit
		{ 
			get{return powerLimit;}
			set{powerLimit=value;}
		}
		public float PowerIntGain
		{ 
			get{return powerIntGain;}
			set{powerIntGain=value;}
		}
		/// <summary>
		/// The two enum-typed settings use types nested in BraviBexPwmRectifier, so a stored
		/// snapshot also depends on those types.
		/// </summary>
		public BraviBexPwmRectifier.ArrayConfigurationEnum ArrayConfiguration
		{ 
			get{return arrayConfiguration;}
			set{arrayConfiguration=value;}
		}

		public float RefFrequency
		{ 
			get{return refFrequency;}
			set{refFrequency=value;}
		}

		public BraviBexPwmRectifier.ControlTypeEnum ControlType
		{ 
			get{return controlType;}
			set{controlType=value;}
		}

		public float IdPropGain
		{ 
			get{return idPropGain;}
			set{idPropGain=value;}
		}

		public float IdIntGain
		{ 
			get{return idIntGain;}
			set{idIntGain=value;}
		}

		public float IqPropGain
		{ 
			get{return iqPropGain;}
			set{iqPropGain=value;}
		}

		public float IqIntGain
		{ 
			get{return iqIntGain;}
			set{iqIntGain=value;}
		}

		public float RefVoltage
		{ 
			get{return refVoltage;}
			set{refVoltage=value;}
		}

		public float RefVoltageRamp
		{ 
			get{return refVoltageRamp;}
			set{refVoltageRamp=value;}
		}

		public float EdPropGain
		{ 
			get{return edPropGain;}
			set{edPropGain=value;}
		}

		public float EdIntGain
		{ 
			get{return edIntGain;}
			set{edIntGain=value;}
		}

		public float EqPropGain
		{ 
			get{return eqPropGain;}
			set{eqPropGain=value;}
		}

		public float EqIntGain
		{ 
			get{return eqIntGain;}
			set{eqIntGain=value;}
		}

		public float RefActivePower
		{ 
			get{return refActivePower;}
			set{refActivePower=value;}
		}

		public float RefReactivePower
		{ 
			get{return refReactivePower;}
			set{refReactivePower=value;}
		}

		public float VoltageReference
		{ 
			get{return voltageReference;}
			set{voltageReference=value;}
		}

		public int StartStop
		{ 
			get{return startStop;}
			set{startStop=value;}
		}

        /// <summary>
        /// Window geometry sits in the same snapshot as the control values, so Equals reports a
        /// difference when the window has only been moved or resized.
        /// </summary>
        public Point WindowLocation
        { 
			get{return windowLocation;}
			set{windowLocation=value;}
		}
	
        public Size WindowSize
        { 
			get{return windowSize;}
			set{windowSize=value;}
		}
		
        public FormWindowState WindowState
        { 
			get{return windowState;}
			set{windowState=value;}
		}

        public double DockRightPortion
        { 
			get{return dockRightPortion;}
			set{dockRightPortion=value;}
		}

        public int Splitter
        { 
			get{return splitter;}
			set{splitter=value;}
		}

	}
}
