/*
 * Holds a view's saved settings behind plain get/set properties: window location and state, a
 * sampling window, a fundamental frequency and a list of FunctionSerializable entries. Equals
 * compares only the sampling window, the fundamental frequency and the window location, so changes
 * to the function list or to the window state still leave two instances equal.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using RaltaLia.Instruments;

namespace RaltaLia.GarmeTec.PrivoTia
{
	[Serializable]
	public class LVSeriesCompensationSerializable : RaltaLia.Instruments.IEmsSerializable
	{
		[NonSerialized]
		private List<LVMeterEmsFunction>	metersFunction = new List<LVMeterEmsFunction>();
		private List<FunctionSerializable>	functions = new List<FunctionSerializable>();
		private Point windowLocation;
		private FormWindowState windowState;
		private BraviBexGlobal.SamplingWindow samplingWindow;
        private float fundamentalFreq;



		public LVSeriesCompensationSerializable()
		{
		}

		/// <summary>
		/// This is an overload taking this type rather than an override, so calls made through an
		/// object-typed reference don't reach it. compare must not be null, because reading its
		/// properties would throw NullReferenceException.
		/// </summary>
		public bool Equals(LVSeriesCompensationSerializable compare)
		{
			if ((this.SamplingWindow != compare.SamplingWindow) ||
				(this.FundamentalFreq != compare.FundamentalFreq) ||
				(this.WindowLocation != compare.WindowLocation))
				return false;

			return true;
		}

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

		public BraviBexGlobal.SamplingWindow SamplingWindow
		{
			get 
			{
				return samplingWindow; 
			}
			set 
			{
				samplingWindow = value; 
			}
		}

        public float FundamentalFreq
        {
            get
            {
                return fundamentalFreq;
            }
            set
            {
                fundamentalFreq = value;
            }
        }

        /// <summary>
        /// The setter replaces the list reference, so a caller holding the old list no longer
        /// changes what is stored.
        /// </summary>
        public List<FunctionSerializable> Functions
        {
            get
            {
                return functions;
            }
            set
            {
                functions = value;
            }
        }
    }
}
