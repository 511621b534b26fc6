/*
 * Holds one metering acquisition as a flat float buffer of per-channel sample blocks and turns it
 * into measured quantities: voltage, current, power, efficiency, impedance, power factor,
 * frequency, energy, torque, speed, ratio, phase angle and phase shift. Each public Calcul method
 * picks channels with an integer function code, extracts them through GetInput into fresh arrays
 * sized by nbrPoints, and hands them to LVMeteringCalcul or LVInstrumentsCalcul. The sampling
 * window set before a calculation fixes both nbrPoints and the mode given to LVMeteringCalcul.
 * Energy, the reactive integral and the windowed average maximum in CalculMD keep running state in
 * static arrays indexed by meterIndex, shared by every instance, and advance through repeated
 * calls with refresh true; a call with refresh false flags that meter for a restart.
 */
using System;
using RaltaLia.Acq;
using RaltaLia.GarmeTec;
using RaltaLia.GarmeTec.PrivoTia;
using static RaltaLia.GarmeTec.PrivoTia.BraviBexGlobal;

namespace RaltaLia.GarmeTec.PrivoTia
{
	/// <summary>
	/// Summary description for MeteringData.
	/// </summary>
	[Serializable]
	public class MeteringData : LVAcqData
	{
		/// <summary>
		/// Byte size passed to the LVAcqData base constructor for every instance.
		/// </summary>
		protected const int NB_BYTES = 131080;
		/// <summary>
		/// Number of stored values kept per meter in meterValue; SetMeterValue ignores slot indexes
		/// outside 0..NB_INDEX-1, and GetMeterValue returns 0 for them.
		/// </summary>
		private const int NB_INDEX = 6;
		private SamplingWindow samplingWindow;
		/// <summary>
		/// Static, so these per-meter arrays are shared by every MeteringData instance, and each
		/// Calcul call with a meterIndex continues from the state left by earlier calls, even on
		/// other objects. lastAcqTime holds the Environment.TickCount of the previous energy step,
		/// with 0 meaning not started.
		/// </summary>
		private static int[] lastAcqTime = new int[BraviBexGlobal.NB_METERING_METER];
		/// <summary>
		/// TickCount at which the current CalculMD averaging window started; 0 means no window has
		/// started yet.
		/// </summary>
		private static int[] initMDMTime = new int[BraviBexGlobal.NB_METERING_METER];
		/// <summary>
		/// Set when a caller stops refreshing (refresh false) or through SetTimeReset; the next
		/// refreshing call to CalculMD, CalculEnergy or CalculReactivePowerIntegral for that meter
		/// restarts from zero and clears it.
		/// </summary>
		private static bool[] timeReset = new bool[BraviBexGlobal.NB_METERING_METER];
		/// <summary>
		/// Row per meter: CalculMD stores its highest P, Q and S averages in the EMeteringMDM
		/// slots, and the energy methods keep their running total in the EMeteringWattmetre.Energy
		/// slot of the same row.
		/// </summary>
		private static double[,] meterValue = new double[BraviBexGlobal.NB_METERING_METER, NB_INDEX];
		/// <summary>
		/// Sample count and running sums of P, Q and S for the CalculMD window of each meter; all
		/// four are zeroed when a window starts.
		/// </summary>
		private static double[] nbIter = new double[BraviBexGlobal.NB_METERING_METER];
		private static double[] sumP = new double[BraviBexGlobal.NB_METERING_METER];
		private static double[] sumQ = new double[BraviBexGlobal.NB_METERING_METER];
		private static double[] sumS = new double[BraviBexGlobal.NB_METERING_METER];
		/// <summary>
		/// Raw acquisition: consecutive channel blocks of nbrPoints samples each, with single
		/// values read from the end (Length-2 by GetEncoderValue, Length-1 by GetModuleIndex).
		/// </summary>
		private float[] fData;
		/// <summary>
		/// Samples per channel block; GetInput uses it both as the block length and as the block
		/// stride, so it has to match how fData was laid out. The initial value equals the
		/// WindowExtended setting.
		/// </summary>
		private int nbrPoints = 2 * Utils.MAX_POINTS;

		/// <summary>
		/// Default constructor
		/// </summary>
		public MeteringData() : base(LVAcqDataType.Metering, NB_BYTES)
		{
			// Because these arrays are static, this constructor clears lastAcqTime, timeReset and
			// the stored meter values for all meters; initMDMTime, nbIter and the P/Q/S sums keep
			// their values.
			for (int i = 0; i < BraviBexGlobal.NB_METERING_METER; i++)
			{
				MeteringData.lastAcqTime[i] = 0;
				MeteringData.timeReset[i] = false;

				for (int j = 0; j < NB_INDEX; j++)
					MeteringData.meterValue[i, j] = 0;
			}

		}

		public MeteringData(float[] data) : base(LVAcqDataType.Metering, NB_BYTES)
		{
			// The buffer is copied element by element, so later changes to the caller's array do
			// not reach this instance, and Clone gets its own buffer by passing fData through
			// here.
			fData = new float[data.Length];
			for (int i = 0; i < data.Length; i++)
			{
				fData[i] = data[i];
			}
		}



		/// <summary>
		/// Gets the sampling window mode used for the metering acquisition
		/// </summary>
		public SamplingWindow SamplingWindow
		{
			get
			{
				return this.samplingWindow;
			}
			set
			{
				this.samplingWindow = value;
				// Changing the window also changes nbrPoints, which moves every channel block
				// boundary used by GetInput; a window value not listed below keeps the previous
				// nbrPoints.
				switch (this.samplingWindow)
				{
					case SamplingWindow.Normal2Cycles:
						this.nbrPoints = NB_PTS_2_CYCLES;
						break;
					case SamplingWindow.Normal8Cycles:
						this.nbrPoints = Utils.MAX_POINTS;
						break;
					case SamplingWindow.WindowExtended:
						this.nbrPoints = 2 * Utils.MAX_POINTS;
						break;
					default:
						break;
				}
			}
		}

		/// <summary>
		/// Write-only override of the samples per block that bypasses the SamplingWindow mapping;
		/// setting SamplingWindow afterwards replaces it again for the listed modes.
		/// </summary>
		public int NbrPoints
		{
			set
			{
				nbrPoints = value;
			}
		}



		#region ICloneable Members

		public override object Clone()
		{
			// The data constructor gives the clone its own copy of fData; samplingWindow is
			// assigned to the field directly, skipping the setter, so nbrPoints is copied
			// separately rather than recomputed. CopyTo then copies the base mData bytes into the
			// clone's mData starting at index 0.
			MeteringData clone = new MeteringData(this.fData);
			clone.samplingWindow = this.samplingWindow;
			clone.nbrPoints = this.nbrPoints;
			this.mData.CopyTo(clone.mData, 0);
			return (clone);
		}

		#endregion

		/// <summary>
		/// Gets the E1 Metering data
		/// </summary>
		public float[] E1
		{
			get
			{
				// Each channel getter returns a newly allocated copy of its block, so repeated
				// calls within one calculation allocate again and callers may modify the result
				// freely.
				return this.GetInput(0);
			}
		}

		/// <summary>
		/// Gets the E2 Metering data
		/// </summary>
		public float[] E2
		{
			get
			{
				return this.GetInput(1);
			}
		}

		/// <summary>
		/// Gets the E3 Metering data
		/// </summary>
		public float[] E3
		{
			get
			{
				return this.GetInput(2);
			}
		}

		/// <summary>
		/// Gets the E4 Metering data
		/// </summary>
		public float[] E4
		{
			get
			{
				return this.GetInput(3);
			}
		}

		/// <summary>
		/// Gets the I1 Metering data
		/// </summary>
		public float[] I1
		{
			get
			{
				// Current channels use GetInput indexes 4 to 7, which GetInput maps to the odd
				// blocks interleaved with the voltage blocks.
				return this.GetInput(4);
			}
		}

		/// <summary>
		/// Gets the I2 Metering data
		/// </summary>
		public float[] I2
		{
			get
			{
				return this.GetInput(5);
			}
		}

		/// <summary>
		/// Gets the I3 Metering data
		/// </summary>
		public float[] I3
		{
			get
			{
				return this.GetInput(6);
			}
		}

		/// <summary>
		/// Gets the I4 Metering data
		/// </summary>
		public float[] I4
		{
			get
			{
				return this.GetInput(7);
			}
		}

		/// <summary>
		/// Gets the AI1 Metering data
		/// </summary>
		public float[] AI1
		{
			get
			{
				// Analog channels use indexes 8 to 15, which GetInput takes directly as block
				// numbers.
				return this.GetInput(8);
			}
		}

		/// <summary>
		/// Gets the AI2 Metering data
		/// </summary>
		public float[] AI2
		{
			get
			{
				return this.GetInput(9);
			}
		}

		/// <summary>
		/// Gets the AI3 Metering data
		/// </summary>
		public float[] AI3
		{
			get
			{
				return this.GetInput(10);
			}
		}

		/// <summary>
		/// Gets the AI4 Metering data
		/// </summary>
		public float[] AI4
		{
			get
			{
				return this.GetInput(11);
			}
		}

		/// <summary>
		/// Gets the AI5 Metering data
		/// </summary>
		public float[] AI5
		{
			get
			{
				return this.GetInput(12);
			}
		}

		/// <summary>
		/// Gets the AI6 Metering data
		/// </summary>
		public float[] AI6
		{
			get
			{
				return this.GetInput(13);
			}
		}

		/// <summary>
		/// Gets the AI7 Metering data
		/// </summary>
		public float[] AI7
		{
			get
			{
				return this.GetInput(14);
			}
		}

		/// <summary>
		/// Gets the AI8 Metering data
		/// </summary>
		public float[] AI8
		{
			get
			{
				return this.GetInput(15);
			}
		}


		/// <summary>
		/// Gets the T Metering data
		/// </summary>
		public float[] T
		{
			get
			{
				// T reads the same block as AI7 and N the same block as AI8, so each pair returns
				// identical samples.
				return this.GetInput(14);
			}
		}

		/// <summary>
		/// Gets the N Metering data
		/// </summary>
		public float[] N
		{
			get
			{
				return this.GetInput(15);
			}
		}

		/// <summary>
		/// Gets the Encoder Metering data
		/// </summary>
		public float Encoder
		{
			get
			{
				// Reads a single trailing value of fData rather than a sample block.
				return this.GetEncoderValue();
			}
		}

		public float[] GetAnalogInput(int input)
		{
			// Only codes from Input.AI1 through Input.AI8 select a channel; anything else returns
			// null, and the Calcul methods pass that null unchanged to the calculator they call.
			if ((input >= (int)Input.AI1) && (input <= (int)Input.AI8))
				return this.GetInput(input);
			return null;
		}

		/// <summary>
		/// Calculate the Voltage Value
		/// </summary>
		public virtual double CalculVoltage(int function, int mode)
		{
			// The function code chooses which voltage samples are measured, either a single
			// channel or a point-by-point sum of two to four channels built with Utils.SumPts, and
			// mode is cast to EIMode for CalculEI. A new calculator is created on each call with
			// the current sampling window.
			double dRet = 0;
			LVMeteringCalcul LVAcqCalcul = new LVMeteringCalcul(this.samplingWindow);

			switch (function)
			{
				case (int)EMeteringFunction.E1:
					dRet = LVAcqCalcul.CalculEI((EIMode)mode, this.E1);
					break;
				case (int)EMeteringFunction.E2:
					dRet = LVAcqCalcul.CalculEI((EIMode)mode, this.E2);
					break;
				case (int)EMeteringFunction.E3:
					dRet = LVAcqCalcul.CalculEI((EIMode)mode, this.E3);
					break;
				case (int)EMeteringFunction.E4:
					dRet = LVAcqCalcul.CalculEI((EIMode)mode, this.E4);
					break;
				case (int)EMeteringFunction.E1E2:
					// Channels are summed sample by sample before the calculation, so the result
					// describes the combined waveform rather than a sum of per-channel results.
					float[] sumE1E2 = Utils.SumPts(this.E1, this.E2);
					dRet = LVAcqCalcul.CalculEI((EIMode)mode, sumE1E2);
					break;
				case (int)EMeteringFunction.E1E3:
					float[] sumE1E3 = Utils.SumPts(this.E1, this.E3);
					dRet = LVAcqCalcul.CalculEI((EIMode)mode, sumE1E3);
					break;
				case (int)EMeteringFunction.E1E4:
					float[] sumE1E4 = Utils.SumPts(this.E1, this.E4);
					dRet = LVAcqCalcul.CalculEI((EIMode)mode, sumE1E4);
					break;
				case (int)EMeteringFunction.E2E3:
					float[] sumE2E3 = Utils.SumPts(this.E2, this.E3);
					dRet = LVAcqCalcul.CalculEI((EIMode)mode, sumE2E3);
					break;
				case (int)EMeteringFunction.E2E4:
					float[] sumE2E4 = Utils.SumPts(this.E2, this.E4);
					dRet = LVAcqCalcul.CalculEI((EIMode)mode, sumE2E4);
					break;
				case (int)EMeteringFunction.E3E4:
					float[] sumE3E4 = Utils.SumPts(this.E3, this.E4);
					dRet = LVAcqCalcul.CalculEI((EIMode)mode, sumE3E4);
					break;
				case (int)EMeteringFunction.E1E2E3:
					float[] sumE1E2E3 = Utils.SumPts(this.E1, this.E2);
					sumE1E2E3 = Utils.SumPts(sumE1E2E3, this.E3);
					dRet = LVAcqCalcul.CalculEI((EIMode)mode, sumE1E2E3);
					break;
				case (int)EMeteringFunction.E1E2E4:
					float[] sumE1E2E4 = Utils.SumPts(this.E1, this.E2);
					sumE1E2E4 = Utils.SumPts(sumE1E2E4, this.E4);
					dRet = LVAcqCalcul.CalculEI((EIMode)mode, sumE1E2E4);
					break;
				case (int)EMeteringFunction.E1E3E4:
					float[] sumE1E3E4 = Utils.SumPts(this.E1, this.E3);
					sumE1E3E4 = Utils.SumPts(sumE1E3E4, this.E4);
					dRet = LVAcqCalcul.CalculEI((EIMode)mode, sumE1E3E4);
					break;
				case (int)EMeteringFunction.E2E3E4:
					float[] sumE2E3E4 = Utils.SumPts(this.E2, this.E3);
					sumE2E3E4 = Utils.SumPts(sumE2E3E4, this.E4);
					dRet = LVAcqCalcul.CalculEI((EIMode)mode, sumE2E3E4);
					break;
				case (int)EMeteringFunction.E1E2E3E4:
					float[] sumE1E2E3E4 = Utils.SumPts(this.E1, this.E2);
					sumE1E2E3E4 = Utils.SumPts(sumE1E2E3E4, this.E3);
					sumE1E2E3E4 = Utils.SumPts(sumE1E2E3E4, this.E4);
					dRet = LVAcqCalcul.CalculEI((EIMode)mode, sumE1E2E3E4);
					break;
				case (int)EMeteringFunction.PHASE_NEUTRE:
					// Unlike the summed cases, E1, E2 and E3 are each measured separately and the
					// three results averaged; for example 230, 232 and 228 give 230.
					double dE1 = LVAcqCalcul.CalculEI((EIMode)mode, this.E1);
					double dE2 = LVAcqCalcul.CalculEI((EIMode)mode, this.E2);
					double dE3 = LVAcqCalcul.CalculEI((EIMode)mode, this.E3);
					dRet = dE1 + dE2 + dE3;
					dRet = dRet / 3;
					break;
				case (int)EMeteringFunction.P_N_Z:
					// Here mode is cast to PNZMode instead, and the three voltage channels go to
					// CalculPNZ together.
					dRet = LVAcqCalcul.CalculPNZ((PNZMode)mode, this.E1, this.E2, this.E3);
					break;
				default:
					// Any other code is treated as an analog input at function minus 9; if that
					// falls outside Input.AI1..Input.AI8, GetAnalogInput returns null and that
					// null is what CalculEI receives.
					int analogOffset = 9;
					float[] analogInput = this.GetAnalogInput(function - analogOffset);
					dRet = LVAcqCalcul.CalculEI((EIMode)mode, analogInput);
					break;
			}

			return (dRet);
		}

		/// <summary>
		/// Calculate the Current Value
		/// </summary>
		public virtual double CalculCurrent(int function, int mode)
		{
			// Uses the same EMeteringFunction codes as CalculVoltage but measures the current
			// channels I1 to I4, with the same summing, averaging and analog fallback rules.
			double dRet = 0;
			LVMeteringCalcul LVAcqCalcul = new LVMeteringCalcul(this.samplingWindow);

			switch (function)
			{
				case (int)EMeteringFunction.E1:
					{
						dRet = LVAcqCalcul.CalculEI((EIMode)mode, this.I1);
						break;
					}
				case (int)EMeteringFunction.E2:
					{
						dRet = LVAcqCalcul.CalculEI((EIMode)mode, this.I2);
						break;
					}
				case (int)EMeteringFunction.E3:
					{
						dRet = LVAcqCalcul.CalculEI((EIMode)mode, this.I3);
						break;
					}
				case (int)EMeteringFunction.E4:
					{
						dRet = LVAcqCalcul.CalculEI((EIMode)mode, this.I4);
						break;
					}
				case (int)EMeteringFunction.E1E2:
					{
						float[] sumE1E2 = Utils.SumPts(this.I1, this.I2);
						dRet = LVAcqCalcul.CalculEI((EIMode)mode, sumE1E2);
						break;
					}
				case (int)EMeteringFunction.E1E3:
					{
						float[] sumE1E3 = Utils.SumPts(this.I1, this.I3);
						dRet = LVAcqCalcul.CalculEI((EIMode)mode, sumE1E3);
						break;
					}
				case (int)EMeteringFunction.E1E4:
					{
						float[] sumE1E4 = Utils.SumPts(this.I1, this.I4);
						dRet = LVAcqCalcul.CalculEI((EIMode)mode, sumE1E4);
						break;
					}
				case (int)EMeteringFunction.E2E3:
					{
						float[] sumE2E3 = Utils.SumPts(this.I2, this.I3);
						dRet = LVAcqCalcul.CalculEI((EIMode)mode, sumE2E3);
						break;
					}
				case (int)EMeteringFunction.E2E4:
					{
						float[] sumE2E4 = Utils.SumPts(this.I2, this.I4);
						dRet = LVAcqCalcul.CalculEI((EIMode)mode, sumE2E4);
						break;
					}
				case (int)EMeteringFunction.E3E4:
					{
						float[] sumE3E4 = Utils.SumPts(this.I3, this.I4);
						dRet = LVAcqCalcul.CalculEI((EIMode)mode, sumE3E4);
						break;
					}
				case (int)EMeteringFunction.E1E2E3:
					{
						float[] sumE1E2E3 = Utils.SumPts(this.I1, this.I2);
						sumE1E2E3 = Utils.SumPts(sumE1E2E3, this.I3);
						dRet = LVAcqCalcul.CalculEI((EIMode)mode, sumE1E2E3);
						break;
					}
				case (int)EMeteringFunction.E1E2E4:
					{
						float[] sumE1E2E4 = Utils.SumPts(this.I1, this.I2);
						sumE1E2E4 = Utils.SumPts(sumE1E2E4, this.I4);
						dRet = LVAcqCalcul.CalculEI((EIMode)mode, sumE1E2E4);
						break;
					}
				case (int)EMeteringFunction.E1E3E4:
					{
						float[] sumE1E3E4 = Utils.SumPts(this.I1, this.I3);
						sumE1E3E4 = Utils.SumPts(sumE1E3E4, this.I4);
						dRet = LVAcqCalcul.CalculEI((EIMode)mode, sumE1E3E4);
						break;
					}
				case (int)EMeteringFunction.E2E3E4:
					{
						float[] sumE2E3E4 = Utils.SumPts(this.I2, this.I3);
						sumE2E3E4 = Utils.SumPts(sumE2E3E4, this.I4);
						dRet = LVAcqCalcul.CalculEI((EIMode)mode, sumE2E3E4);
						break;
					}
				case (int)EMeteringFunction.E1E2E3E4:
					{
						float[] sumE1E2E3E4 = Utils.SumPts(this.I1, this.I2);
						sumE1E2E3E4 = Utils.SumPts(sumE1E2E3E4, this.I3);
						sumE1E2E3E4 = Utils.SumPts(sumE1E2E3E4, this.I4);
						dRet = LVAcqCalcul.CalculEI((EIMode)mode, sumE1E2E3E4);
						break;
					}
				case (int)EMeteringFunction.PHASE_NEUTRE:
					{
						double dI1 = LVAcqCalcul.CalculEI((EIMode)mode, this.I1);
						double dI2 = LVAcqCalcul.CalculEI((EIMode)mode, this.I2);
						double dI3 = LVAcqCalcul.CalculEI((EIMode)mode, this.I3);
						dRet = dI1 + dI2 + dI3;
						dRet = dRet / 3;
						break;
					}
				case (int)EMeteringFunction.P_N_Z:
					// Current counterpart of the voltage P_N_Z case, passing I1, I2 and I3 to
					// CalculPNZ.
					dRet = LVAcqCalcul.CalculPNZ((PNZMode)mode, this.I1, this.I2, this.I3);
					break;
				default:
					// Same offset of 9 as in CalculVoltage, so an analog code gives the same
					// result through either method.
					int analogOffset = 9;
					float[] analogInput = this.GetAnalogInput(function - analogOffset);
					dRet = LVAcqCalcul.CalculEI((EIMode)mode, analogInput);
					break;
			}

			return (dRet);
		}

        /// <summary>
        /// Calculate the Power Value
        /// </summary>
        public virtual double CalculPower(int function, int mode, int units, int meterIndex, bool refresh, float period)
        {
            // Calculates a power value chosen by function, with mode cast to PQSMode (or PmMode
            // for PM); units is read only by PM, and meterIndex, refresh and period only by the
            // MDM cases through CalculMD. Codes from EMeteringFunction and PowerFunction share one
            // switch, which C# compiles only if all their integer values differ; an unmatched code
            // returns 0.
            LVMeteringCalcul lvAcqCalcul = new LVMeteringCalcul(this.samplingWindow);
            double dreal, dimg;
            double ds = 0;
            double dRet = 0;

            switch (function)
            {
                case (int)EMeteringFunction.E1:
                    // Single-channel codes pair each voltage with its own current.
                    dRet = lvAcqCalcul.CalculPQS((PQSMode)mode, this.E1, this.I1);
                    break;

                case (int)EMeteringFunction.E2:
                    dRet = lvAcqCalcul.CalculPQS((PQSMode)mode, this.E2, this.I2);
                    break;

                case (int)EMeteringFunction.E3:
                    dRet = lvAcqCalcul.CalculPQS((PQSMode)mode, this.E3, this.I3);
                    break;

                case (int)EMeteringFunction.E4:
                    dRet = lvAcqCalcul.CalculPQS((PQSMode)mode, this.E4, this.I4);
                    break;

                case (int)EMeteringFunction.E1E2:
                    // The two-channel codes select one voltage/current pair each instead of
                    // summing channels.
                    dRet = lvAcqCalcul.CalculPQS((PQSMode)mode, this.E1, this.I2);
                    break;

                case (int)EMeteringFunction.E1E3:
                    dRet = lvAcqCalcul.CalculPQS((PQSMode)mode, this.E1, this.I3);
                    break;

                case (int)EMeteringFunction.E1E4:
                    dRet = lvAcqCalcul.CalculPQS((PQSMode)mode, this.E1, this.I4);
                    break;

                case (int)EMeteringFunction.E2E3:
                    dRet = lvAcqCalcul.CalculPQS((PQSMode)mode, this.E2, this.I1);
                    break;

                case (int)EMeteringFunction.E2E4:
                    dRet = lvAcqCalcul.CalculPQS((PQSMode)mode, this.E3, this.I1);
                    break;

                case (int)EMeteringFunction.E3E4:
                    dRet = lvAcqCalcul.CalculPQS((PQSMode)mode, this.E4, this.I1);
                    break;

                case (int)EMeteringFunction.E1E2E3:
                    dRet = lvAcqCalcul.CalculPQS((PQSMode)mode, this.E4, this.I2);
                    break;

                case (int)PowerFunction.PQS1PQS2:
                    // For S the two channels are combined as a vector: real and reactive parts are
                    // summed separately and S is their magnitude, e.g. P1 3 and P2 1 with Q1 1 and
                    // Q2 2 give sqrt(4² + 3²) = 5. For P or Q the per-channel values are simply
                    // added.
                    if ((PQSMode)mode == PQSMode.S)
                    {
                        dreal = lvAcqCalcul.CalculPQS(PQSMode.P, this.E1, this.I1);
                        dreal += lvAcqCalcul.CalculPQS(PQSMode.P, this.E2, this.I2);

                        dimg = lvAcqCalcul.CalculPQS(PQSMode.Q, this.E1, this.I1);
                        dimg += lvAcqCalcul.CalculPQS(PQSMode.Q, this.E2, this.I2);

                        dRet = Math.Sqrt((dreal * dreal) + (dimg * dimg));
                    }
                    else
                    {
                        dRet = lvAcqCalcul.CalculPQS((PQSMode)mode, this.E1, this.I1);
                        dRet += lvAcqCalcul.CalculPQS((PQSMode)mode, this.E2, this.I2);
                    }
                    break;

                case (int)PowerFunction.PQS3PQS4:
                    if ((PQSMode)mode == PQSMode.S)
                    {
                        dreal = lvAcqCalcul.CalculPQS(PQSMode.P, this.E3, this.I3);
                        dreal += lvAcqCalcul.CalculPQS(PQSMode.P, this.E4, this.I4);

                        dimg = lvAcqCalcul.CalculPQS(PQSMode.Q, this.E3, this.I3);
                        dimg += lvAcqCalcul.CalculPQS(PQSMode.Q, this.E4, this.I4);

                        dRet = Math.Sqrt((dreal * dreal) + (dimg * dimg));
                    }
                    else
                    {
                        dRet = lvAcqCalcul.CalculPQS((PQSMode)mode, this.E3, this.I3);
                        dRet += lvAcqCalcul.CalculPQS((PQSMode)mode, this.E4, this.I4);
                    }
                    break;

                case (int)PowerFunction.PQS1_PQS3:
                    // All three channels are added with the same mode, so for S this is the
                    // arithmetic sum of the apparent powers, not the vector combination used in
                    // the two-channel cases.
                    dRet = lvAcqCalcul.CalculPQS((PQSMode)mode, this.E1, this.I1);
                    dRet += lvAcqCalcul.CalculPQS((PQSMode)mode, this.E2, this.I2);
                    dRet += lvAcqCalcul.CalculPQS((PQSMode)mode, this.E3, this.I3);
                    break;

                case (int)PowerFunction.PQS1_3_:
                    // These codes go through CalculPQS3P on one voltage/current pair instead of
                    // CalculPQS.
                    dRet = lvAcqCalcul.CalculPQS3P((PQSMode)mode, this.E1, this.I1);
                    break;

                case (int)PowerFunction.PQS2_3_:
                    dRet = lvAcqCalcul.CalculPQS3P((PQSMode)mode, this.E2, this.I2);
                    break;

                case (int)PowerFunction.PQS3_3_:
                    dRet = lvAcqCalcul.CalculPQS3P((PQSMode)mode, this.E3, this.I3);
                    break;

                case (int)PowerFunction.PQS4_3_:
                    dRet = lvAcqCalcul.CalculPQS3P((PQSMode)mode, this.E4, this.I4);
                    break;


                case (int)PowerFunction.MDM_1:
                    // P, Q and S are all computed whatever the mode, because CalculMD updates the
                    // stored maxima of all three and then returns the one that mode selects.
                    dreal = lvAcqCalcul.CalculPQS(PQSMode.P, this.E1, this.I1);
                    dimg = lvAcqCalcul.CalculPQS(PQSMode.Q, this.E1, this.I1);
                    ds = lvAcqCalcul.CalculPQS(PQSMode.S, this.E1, this.I1);
                    dRet = CalculMD((PQSMode)mode, dreal, dimg, ds, meterIndex, refresh, period);
                    break;

                case (int)PowerFunction.MDM_2:
                    dreal = lvAcqCalcul.CalculPQS(PQSMode.P, this.E2, this.I2);
                    dimg = lvAcqCalcul.CalculPQS(PQSMode.Q, this.E2, this.I2);
                    ds = lvAcqCalcul.CalculPQS(PQSMode.S, this.E2, this.I2);
                    dRet = CalculMD((PQSMode)mode, dreal, dimg, ds, meterIndex, refresh, period);
                    break;

                case (int)PowerFunction.MDM_3:
                    dreal = lvAcqCalcul.CalculPQS(PQSMode.P, this.E3, this.I3);
                    dimg = lvAcqCalcul.CalculPQS(PQSMode.Q, this.E3, this.I3);
                    ds = lvAcqCalcul.CalculPQS(PQSMode.S, this.E3, this.I3);
                    dRet = CalculMD((PQSMode)mode, dreal, dimg, ds, meterIndex, refresh, period);
                    break;

                case (int)PowerFunction.MDM_4:
                    dreal = lvAcqCalcul.CalculPQS(PQSMode.P, this.E4, this.I4);
                    dimg = lvAcqCalcul.CalculPQS(PQSMode.Q, this.E4, this.I4);
                    ds = lvAcqCalcul.CalculPQS(PQSMode.S, this.E4, this.I4);
                    dRet = CalculMD((PQSMode)mode, dreal, dimg, ds, meterIndex, refresh, period);
                    break;

                case (int)PowerFunction.MDM_12:
                    // For the multi-channel MDM codes, S is derived from the summed P and Q as
                    // their vector magnitude, as in the PQS1PQS2 S case.
                    dreal = lvAcqCalcul.CalculPQS(PQSMode.P, this.E1, this.I1);
                    dreal += lvAcqCalcul.CalculPQS(PQSMode.P, this.E2, this.I2);

                    dimg = lvAcqCalcul.CalculPQS(PQSMode.Q, this.E1, this.I1);
                    dimg += lvAcqCalcul.CalculPQS(PQSMode.Q, this.E2, this.I2);

                    ds = Math.Sqrt((dreal * dreal) + (dimg * dimg));
                    dRet = CalculMD((PQSMode)mode, dreal, dimg, ds, meterIndex, refresh, period);
                    break;

                case (int)PowerFunction.MDM_123:
                    dreal = lvAcqCalcul.CalculPQS(PQSMode.P, this.E1, this.I1);
                    dreal += lvAcqCalcul.CalculPQS(PQSMode.P, this.E2, this.I2);
                    dreal += lvAcqCalcul.CalculPQS(PQSMode.P, this.E3, this.I3);

                    dimg = lvAcqCalcul.CalculPQS(PQSMode.Q, this.E1, this.I1);
                    dimg += lvAcqCalcul.CalculPQS(PQSMode.Q, this.E2, this.I2);
                    dimg += lvAcqCalcul.CalculPQS(PQSMode.Q, this.E3, this.I3);

                    ds = Math.Sqrt((dreal * dreal) + (dimg * dimg));
                    dRet = CalculMD((PQSMode)mode, dreal, dimg, ds, meterIndex, refresh, period);
                    break;

                case (int)PowerFunction.PM:
                    // Mechanical power from the T and N channels, which read the same blocks as
                    // AI7 and AI8; mode and units are cast to PmMode and UnitsEnum.
                    dRet = lvAcqCalcul.CalculPm((PmMode)mode, (UnitsEnum)units, this.T, this.N);
                    break;
                default:
                    break;
            }

            return (dRet);
        }

        /// <summary>
        /// Keeps, per meter, the highest average of P, Q and S reached in windows of period
        /// minutes, and returns the one selected by mode, or 0 for any other mode. It advances only
        /// through repeated calls with refresh true: the first call starts the window, calls inside
        /// it accumulate samples, and calls after it compare the average against the stored maxima.
        /// </summary>
        public double CalculMD(PQSMode mode, double dP, double dQ, double dS, int meterIndex, bool refresh, float period)
		{
			double dP_calc = 0;
			double dQ_calc = 0;
			double dS_calc = 0;

			LVMeteringCalcul lvAcqCalcul = new LVMeteringCalcul(this.samplingWindow);

			/*
			 * Logiciel:
			 * Hauteur de la barre = Valeur la plus haute de l'espace de temps Z
			 * 
			 * Résulat de demo mesure, on essaie plusieurs variable pour la valeur max:
			 * 1 - Tout au long du programme garder la plus haute valeur enregistrée.
			 * 2 - Garder la valeur max entre l'écoulement d'un temps: 1 minute, 3 ou 5
			 * 3 - Garder l?écart entre l?acquisition précédente et la nouvelle, calculer un pourcentage et si il est supérieur à un certain montant garder la nouvelle.
			 */
			if (refresh == true)
			{
				// lors de demarrage ou reset
				if ((MeteringData.GetTimeReset(meterIndex) == true) || (MeteringData.GetInitMDMTime(meterIndex) == 0))
				{
					// Window start: the current sample is not accumulated, and all counters and
					// the three stored maxima for this meter return to 0. Because the flag is
					// cleared here, only the first of CalculMD, CalculEnergy and
					// CalculReactivePowerIntegral to run for this meterIndex after a reset sees
					// it.
					MeteringData.SetInitMDMTime(meterIndex, Environment.TickCount);
					MeteringData.SetTimeReset(meterIndex, false);

					nbIter[meterIndex] = 0; //reset all values
					sumP[meterIndex] = 0;
					sumQ[meterIndex] = 0;
					sumS[meterIndex] = 0;
					this.SetMeterValue(meterIndex, (int)EMeteringMDM.P_Value, 0);
					this.SetMeterValue(meterIndex, (int)EMeteringMDM.Q_Value, 0);
					this.SetMeterValue(meterIndex, (int)EMeteringMDM.S_Value, 0);
				}
				else
				{
					/*if next mesure*/
					if ((Environment.TickCount - MeteringData.GetInitMDMTime(meterIndex)) / 1000.0d < period * 60.0f)
					{
						// Elapsed TickCount milliseconds are converted to seconds and compared
						// with period minutes times 60; with period 1.5, samples keep accumulating
						// for 90 s after the window start.
						nbIter[meterIndex]++;
						sumP[meterIndex] += dP;
						sumQ[meterIndex] += dQ;
						sumS[meterIndex] += dS;
					}
					else
					{
						/*Last mesure*/
						sumP[meterIndex] = (nbIter[meterIndex] - 1) * sumP[meterIndex] / nbIter[meterIndex];
						// Once the window has elapsed, the sum is rescaled to (n-1)/n of itself
						// and the new sample added, then divided by n to give the average compared
						// with the stored maximum. Example: n 4, sum 40 and dP 12 give 30 + 12 =
						// 42 and an average of 10.5, stored only if it exceeds the current P
						// maximum. nbIter is not incremented and initMDMTime is not restarted, so
						// each later call repeats this step on the updated sum until a reset.
						sumP[meterIndex] += dP;
						if (sumP[meterIndex] / nbIter[meterIndex] > this.GetMeterValue(meterIndex, (int)EMeteringMDM.P_Value))
						{
							dP_calc = sumP[meterIndex] / nbIter[meterIndex];
							this.SetMeterValue(meterIndex, (int)EMeteringMDM.P_Value, dP_calc);
						}
						// Q and S go through the same rescale-and-compare step independently, so
						// each maximum can change on a different call.
						sumQ[meterIndex] = (nbIter[meterIndex] - 1) * sumQ[meterIndex] / nbIter[meterIndex];
						sumQ[meterIndex] += dQ;
						if (sumQ[meterIndex] / nbIter[meterIndex] > this.GetMeterValue(meterIndex, (int)EMeteringMDM.Q_Value))
						{
							dQ_calc = sumQ[meterIndex] / nbIter[meterIndex];
							this.SetMeterValue(meterIndex, (int)EMeteringMDM.Q_Value, dQ_calc);
						}
						sumS[meterIndex] = (nbIter[meterIndex] - 1) * sumS[meterIndex] / nbIter[meterIndex];
						sumS[meterIndex] += dS;
						if (sumS[meterIndex] / nbIter[meterIndex] > this.GetMeterValue(meterIndex, (int)EMeteringMDM.S_Value))
						{
							dS_calc = sumS[meterIndex] / nbIter[meterIndex];
							this.SetMeterValue(meterIndex, (int)EMeteringMDM.S_Value, dS_calc);
						}
					}
				}
			}
			else
			{
				// Not refreshing zeroes the three stored maxima and flags the meter, so the next
				// refreshing call starts a new window; the counters and sums are cleared only at
				// that point.
				MeteringData.SetTimeReset(meterIndex, true);
				this.SetMeterValue(meterIndex, (int)EMeteringMDM.P_Value, 0);
				this.SetMeterValue(meterIndex, (int)EMeteringMDM.Q_Value, 0);
				this.SetMeterValue(meterIndex, (int)EMeteringMDM.S_Value, 0);
			}

			// The returned value is the stored maximum, not the current sample, so it stays 0
			// until a window has elapsed with a positive average.
			if (mode == PQSMode.P)
			{
				return this.GetMeterValue(meterIndex, (int)EMeteringMDM.P_Value);
			}
			else if (mode == PQSMode.Q)
			{
				return this.GetMeterValue(meterIndex, (int)EMeteringMDM.Q_Value);
			}
			else if (mode == PQSMode.S)
			{
				return this.GetMeterValue(meterIndex, (int)EMeteringMDM.S_Value);
			}

			return 0;
		}

		/// <summary>
		/// Calculate the Efficiency Value
		/// </summary>
		public virtual double CalculEfficiency(int function, int mode, int units)
		{
			// Returns a percentage built from real power on the E/I channels and, for most codes,
			// mechanical power from CalculPm with mode and units cast to PmMode and UnitsEnum. A
			// zero electrical power gives 100 instead of a division, an unmatched code gives 0,
			// and any result above 100 is cut to 100 at the end.
			double dRet = 0;
			LVMeteringCalcul LVAcqCalcul = new LVMeteringCalcul(this.samplingWindow);
			double Pin = 0;
			double Pout = 0;
			double dP = 0;

			switch (function)
			{
				case (int)EMeteringChoiceFunction.P_In:
					{
						// Pin is not made absolute in this case, unlike the two- and three-channel
						// input cases; the ratio itself is made absolute. Example: Pin 2000 and dP
						// 1500 give 75.
						Pin = LVAcqCalcul.CalculPQS(PQSMode.P, E1, I1);

						if (Pin != 0)
						{
							dP = LVAcqCalcul.CalculPm((PmMode)mode, (UnitsEnum)units, this.T, this.N);
							dRet = Math.Abs((dP / Pin) * 100);

							// For the SI_PM_HP and IMPERIAL unit settings the percentage is
							// multiplied by HP_FACT; the output cases further down divide by it
							// instead, because there the mechanical power is the denominator.
							if ((units == (int)UnitsEnum.SI_PM_HP) || (units == (int)UnitsEnum.IMPERIAL))
							{
								dRet = dRet * HP_FACT; //Un cheval vapeur metrique = 735,499 watts
													 //Un cheval vapeur britannique = 745,7 watts
							}
						}
						else
						{
							dRet = 100;
						}
						break;
					}
				case (int)EMeteringChoiceFunction.P_2_In:
					{
						Pin = LVAcqCalcul.CalculPQS(PQSMode.P, E1, I1);
						Pin += LVAcqCalcul.CalculPQS(PQSMode.P, E2, I2);
						// Channel powers are summed before the absolute value is taken, so
						// opposite signs on the two channels cancel.
						Pin = Math.Abs(Pin);

						if (Pin != 0)
						{
							dP = LVAcqCalcul.CalculPm((PmMode)mode, (UnitsEnum)units, this.T, this.N);
							dRet = Math.Abs((dP / Pin) * 100);

							if ((units == (int)UnitsEnum.SI_PM_HP) || (units == (int)UnitsEnum.IMPERIAL))
							{
								dRet = dRet * HP_FACT; //Un cheval vapeur metrique = 735,499 watts
													 //Un cheval vapeur britannique = 745,7 watts
							}
						}
						else
						{
							dRet = 100;
						}
						break;
					}
				case (int)EMeteringChoiceFunction.P_3_In:
					{
						Pin = LVAcqCalcul.CalculPQS(PQSMode.P, E1, I1);
						Pin += LVAcqCalcul.CalculPQS(PQSMode.P, E2, I2);
						Pin += LVAcqCalcul.CalculPQS(PQSMode.P, E3, I3);
						Pin = Math.Abs(Pin);

						if (Pin != 0)
						{
							dP = LVAcqCalcul.CalculPm((PmMode)mode, (UnitsEnum)units, this.T, this.N);
							dRet = Math.Abs((dP / Pin) * 100);

							if ((units == (int)UnitsEnum.SI_PM_HP) || (units == (int)UnitsEnum.IMPERIAL))
							{
								dRet = dRet * HP_FACT; //Un cheval vapeur metrique = 735,499 watts
													 //Un cheval vapeur britannique = 745,7 watts
							}
						}
						else
						{
							dRet = 100;
						}
						break;
					}
				case (int)EMeteringChoiceFunction.P_In_Out:
					{
						// Compares E2/I2 power with E1/I1 power with no mechanical term and no
						// absolute value, so a negative ratio is returned as it is; only results
						// above 100 are clipped.
						Pin = LVAcqCalcul.CalculPQS(PQSMode.P, E1, I1);
						Pout = LVAcqCalcul.CalculPQS(PQSMode.P, E2, I2);

						if (Pin != 0)
						{
							dRet = (Pout / Pin) * 100;
						}
						else
						{
							dRet = 100;
						}
						break;
					}
				case (int)EMeteringChoiceFunction.P_Out_In:
					{
						// Only Pin is tested, while dP is the divisor here; a zero dP gives
						// infinity in double arithmetic, which Math.Abs keeps positive and the
						// final clamp turns into 100.
						Pin = LVAcqCalcul.CalculPQS(PQSMode.P, E1, I1);

						if (Pin != 0)
						{
							dP = LVAcqCalcul.CalculPm((PmMode)mode, (UnitsEnum)units, this.T, this.N);
							dRet = Math.Abs((Pin / dP) * 100);

							if ((units == (int)UnitsEnum.SI_PM_HP) || (units == (int)UnitsEnum.IMPERIAL))
							{
								dRet = dRet / HP_FACT; //Un cheval vapeur metrique = 735,499 watts
													 //Un cheval vapeur britannique = 745,7 watts
							}
						}
						else
						{
							dRet = 100;
						}
						break;
					}
				case (int)EMeteringChoiceFunction.P_2_Out_In:
					{
						Pin = LVAcqCalcul.CalculPQS(PQSMode.P, E1, I1);
						Pin += LVAcqCalcul.CalculPQS(PQSMode.P, E2, I2);

						Pin = Math.Abs(Pin);

						if (Pin != 0)
						{
							dP = LVAcqCalcul.CalculPm((PmMode)mode, (UnitsEnum)units, this.T, this.N);
							dRet = Math.Abs((Pin / dP) * 100);

							if ((units == (int)UnitsEnum.SI_PM_HP) || (units == (int)UnitsEnum.IMPERIAL))
							{
								dRet = dRet / HP_FACT; //Un cheval vapeur metrique = 735,499 watts
													 //Un cheval vapeur britannique = 745,7 watts
							}
						}
						else
						{
							dRet = 100;
						}
						break;
					}
				case (int)EMeteringChoiceFunction.P_3_Out_In:
					{
						Pin = LVAcqCalcul.CalculPQS(PQSMode.P, E1, I1);
						Pin += LVAcqCalcul.CalculPQS(PQSMode.P, E2, I2);
						Pin += LVAcqCalcul.CalculPQS(PQSMode.P, E3, I3);

						Pin = Math.Abs(Pin);

						if (Pin != 0)
						{
							dP = LVAcqCalcul.CalculPm((PmMode)mode, (UnitsEnum)units, this.T, this.N);
							dRet = Math.Abs((Pin / dP) * 100);

							if ((units == (int)UnitsEnum.SI_PM_HP) || (units == (int)UnitsEnum.IMPERIAL))
							{
								dRet = dRet / HP_FACT; //Un cheval vapeur metrique = 735,499 watts
													 //Un cheval vapeur britannique = 745,7 watts
							}
						}
						else
						{
							dRet = 100;
						}
						break;
					}
				case (int)EMeteringChoiceFunction.P_Serie_Out_In:
					{
						// E3/I3 plus E4/I4 power is divided by E1/I1 plus E2/I2 power, and here
						// the zero test is on the divisor Pout.
						Pin = LVAcqCalcul.CalculPQS(PQSMode.P, E3, I3);
						Pin += LVAcqCalcul.CalculPQS(PQSMode.P, E4, I4);

						Pout = LVAcqCalcul.CalculPQS(PQSMode.P, E1, I1);
						Pout += LVAcqCalcul.CalculPQS(PQSMode.P, E2, I2);

						if (Pout != 0)
						{
							dRet = Math.Abs((Pin / Pout) * 100);
						}
						else
						{
							dRet = 100;
						}
						break;
					}
			}

			// Only the upper bound is enforced; negative values from the P_In_Out case pass
			// through.
			if (dRet > 100)
			{
				dRet = 100;
			}

			return (dRet);
		}

		/// <summary>
		/// Calculate the Impedance Value
		/// </summary>
		public virtual double CalculImpedance(int function, int mode)
		{
			double dRet = 0;
			// The code selects the serial or parallel model, with mode cast to RXZMode; the Mode_R
			// codes call CalculR, which takes no mode. An unmatched code returns 0.
			LVMeteringCalcul LVAcqCalcul = new LVMeteringCalcul(this.samplingWindow);

			switch (function)
			{
				case (int)EMeteringFunction.E1:
					dRet = LVAcqCalcul.CalculRXZ(RXZModel.Serial, (RXZMode)mode, this.E1, this.I1);
					break;
				case (int)EMeteringFunction.E2:
					dRet = LVAcqCalcul.CalculRXZ(RXZModel.Serial, (RXZMode)mode, this.E2, this.I2);
					break;
				case (int)EMeteringFunction.E3:
					dRet = LVAcqCalcul.CalculRXZ(RXZModel.Serial, (RXZMode)mode, this.E3, this.I3);
					break;
				case (int)EMeteringFunction.E4:
					dRet = LVAcqCalcul.CalculRXZ(RXZModel.Serial, (RXZMode)mode, this.E4, this.I4);
					break;
				case (int)EMeteringChoiceFunction.Parallele_E1:
					dRet = LVAcqCalcul.CalculRXZ(RXZModel.Parallel, (RXZMode)mode, this.E1, this.I1);
					break;
				case (int)EMeteringChoiceFunction.Parallele_E2:
					dRet = LVAcqCalcul.CalculRXZ(RXZModel.Parallel, (RXZMode)mode, this.E2, this.I2);
					break;
				case (int)EMeteringChoiceFunction.Parallele_E3:
					dRet = LVAcqCalcul.CalculRXZ(RXZModel.Parallel, (RXZMode)mode, this.E3, this.I3);
					break;
				case (int)EMeteringChoiceFunction.Parallele_E4:
					dRet = LVAcqCalcul.CalculRXZ(RXZModel.Parallel, (RXZMode)mode, this.E4, this.I4);
					break;
				case (int)EMeteringChoiceFunction.Mode_R_E1:
					dRet = LVAcqCalcul.CalculR(this.E1, this.I1);
					break;
				case (int)EMeteringChoiceFunction.Mode_R_E2:
					dRet = LVAcqCalcul.CalculR(this.E2, this.I2);
					break;
				case (int)EMeteringChoiceFunction.Mode_R_E3:
					dRet = LVAcqCalcul.CalculR(this.E3, this.I3);
					break;
				case (int)EMeteringChoiceFunction.Mode_R_E4:
					dRet = LVAcqCalcul.CalculR(this.E4, this.I4);
					break;
			}

			return (dRet);
		}

		/// <summary>
		/// Calculate the Power Factor Value
		/// </summary>
		public virtual double CalculPowerFactor(int function, PFMode mode)
		{
			// Single pairs are handed with mode to the calculator; the combined codes compute P
			// over an apparent power themselves and return 0 when that divisor is 0.
			double dRet = 0;
			double dP;
			double dQ;
			double dS;

			LVMeteringCalcul lvAcqCalcul = new LVMeteringCalcul(this.samplingWindow);

			switch (function)
			{
				case (int)EMeteringFunction.E1:
					dRet = lvAcqCalcul.CalculPowerFactor(mode, this.E1, this.I1);
					break;
				case (int)EMeteringFunction.E2:
					dRet = lvAcqCalcul.CalculPowerFactor(mode, this.E2, this.I2);
					break;
				case (int)EMeteringFunction.E3:
					dRet = lvAcqCalcul.CalculPowerFactor(mode, this.E3, this.I3);
					break;
				case (int)EMeteringFunction.E4:
					dRet = lvAcqCalcul.CalculPowerFactor(mode, this.E4, this.I4);
					break;
				case (int)EMeteringFunction.E1E2:
					dRet = lvAcqCalcul.CalculPowerFactor(mode, this.E1, this.I2);
					break;
				case (int)EMeteringFunction.E1E3:
					dRet = lvAcqCalcul.CalculPowerFactor(mode, this.E1, this.I3);
					break;
				case (int)EMeteringFunction.E1E4:
					dRet = lvAcqCalcul.CalculPowerFactor(mode, this.E1, this.I4);
					break;
				case (int)EMeteringFunction.E2E3:
					dRet = lvAcqCalcul.CalculPowerFactor(mode, this.E2, this.I1);
					break;
				case (int)EMeteringFunction.E2E4:
					dRet = lvAcqCalcul.CalculPowerFactor(mode, this.E3, this.I1);
					break;
				case (int)EMeteringFunction.E3E4:
					dRet = lvAcqCalcul.CalculPowerFactor(mode, this.E4, this.I1);
					break;
				case (int)EMeteringFunction.E1E2E3:
					// This code combines channels 1 and 2 only, dividing the summed P by the
					// magnitude of the summed P and Q whatever the mode; e.g. P 3 and Q 4 give 3/5
					// = 0.6.
					dP = lvAcqCalcul.CalculPQS(PQSMode.P, this.E1, this.I1);
					dP += lvAcqCalcul.CalculPQS(PQSMode.P, this.E2, this.I2);

					dQ = lvAcqCalcul.CalculPQS(PQSMode.Q, this.E1, this.I1);
					dQ += lvAcqCalcul.CalculPQS(PQSMode.Q, this.E2, this.I2);

					dRet = (dP * dP) + (dQ * dQ);
					if (dRet < 0)
						dRet = 0;
					else
						dRet = Math.Sqrt(dRet);

					if (dRet != 0)
						dRet = dP / dRet;
					else
						dRet = 0;
					break;
				case (int)PowerFactorFunction.PFEI1EI2EI3:
					dP = lvAcqCalcul.CalculPQS(PQSMode.P, this.E1, this.I1);
					dP += lvAcqCalcul.CalculPQS(PQSMode.P, this.E2, this.I2);
					dP += lvAcqCalcul.CalculPQS(PQSMode.P, this.E3, this.I3);

					dQ = lvAcqCalcul.CalculPQS(PQSMode.Q, this.E1, this.I1);
					dQ += lvAcqCalcul.CalculPQS(PQSMode.Q, this.E2, this.I2);
					dQ += lvAcqCalcul.CalculPQS(PQSMode.Q, this.E3, this.I3);

					// True divides by the arithmetic sum of the three apparent powers and Disp by
					// the magnitude of the summed P and Q; for any other mode dRet stays 0, so the
					// result is 0.
					if (mode == PFMode.True)
					{
						dS = lvAcqCalcul.CalculPQS(PQSMode.S, this.E1, this.I1);
						dS += lvAcqCalcul.CalculPQS(PQSMode.S, this.E2, this.I2);
						dS += lvAcqCalcul.CalculPQS(PQSMode.S, this.E3, this.I3);
						dRet = dS;
					}
					else if (mode == PFMode.Disp)
					{
						dRet = (dP * dP) + (dQ * dQ);
						if (dRet < 0)
							dRet = 0;
						else
							dRet = Math.Sqrt(dRet);
					}

					if (dRet != 0)
						dRet = dP / dRet;
					else
						dRet = 0;
					break;
				case (int)PowerFactorFunction.PF1_3:
					// Three-phase variants delegate to CalculPowerFactor3P on a single
					// voltage/current pair.
					dRet = lvAcqCalcul.CalculPowerFactor3P(mode, this.E1, this.I1);
					break;
				case (int)PowerFactorFunction.PF2_3:
					dRet = lvAcqCalcul.CalculPowerFactor3P(mode, this.E2, this.I2);
					break;
				case (int)PowerFactorFunction.PF3_3:
					dRet = lvAcqCalcul.CalculPowerFactor3P(mode, this.E3, this.I3);
					break;
				case (int)PowerFactorFunction.PF4_3:
					dRet = lvAcqCalcul.CalculPowerFactor3P(mode, this.E4, this.I4);
					break;
			}

			return (dRet);
		}

		/// <summary>
		/// Calculate the Frequency Value
		/// </summary>
		public virtual double CalculFrequency(int function, int mode, float sampleFreq)
		{
			double dRet = 0;
			// Sample spacing in seconds, e.g. 10000 Hz gives 0.0001 s; a zero sampleFreq gives
			// infinity rather than an exception.
			double acqPeriod = 1.0 / sampleFreq;

			switch (function)
			{
				case (int)EMeteringFunction.E1:
					{
						LVInstrumentsCalcul dataCalcul = new LVInstrumentsCalcul(this.E1);
						// The calculator works on the channel copy and uses the sample spacing to
						// turn its measurement into a frequency.
						dRet = dataCalcul.CalculFrequency(acqPeriod);
					}
					break;
				case (int)EMeteringFunction.E2:
					{
						LVInstrumentsCalcul dataCalcul = new LVInstrumentsCalcul(this.E2);
						dRet = dataCalcul.CalculFrequency(acqPeriod);
					}
					break;
				case (int)EMeteringFunction.E3:
					{
						LVInstrumentsCalcul dataCalcul = new LVInstrumentsCalcul(this.E3);
						dRet = dataCalcul.CalculFrequency(acqPeriod);
					}
					break;
				case (int)EMeteringFunction.E4:
					{
						LVInstrumentsCalcul dataCalcul = new LVInstrumentsCalcul(this.E4);
						dRet = dataCalcul.CalculFrequency(acqPeriod);
					}
					break;
				case (int)EMeteringFunction.I1:
					{
						LVInstrumentsCalcul dataCalcul = new LVInstrumentsCalcul(this.I1);
						dRet = dataCalcul.CalculFrequency(acqPeriod);
					}
					break;
				case (int)EMeteringFunction.I2:
					{
						LVInstrumentsCalcul dataCalcul = new LVInstrumentsCalcul(this.I2);
						dRet = dataCalcul.CalculFrequency(acqPeriod);
					}
					break;
				case (int)EMeteringFunction.I3:
					{
						LVInstrumentsCalcul dataCalcul = new LVInstrumentsCalcul(this.I3);
						dRet = dataCalcul.CalculFrequency(acqPeriod);
					}
					break;
				case (int)EMeteringFunction.I4:
					{
						LVInstrumentsCalcul dataCalcul = new LVInstrumentsCalcul(this.I4);
						dRet = dataCalcul.CalculFrequency(acqPeriod);
					}
					break;
				default:
					int analogOffset = 0;
					// Other codes index the analog inputs directly (offset 0) and return the
					// channel's DC value from CalculDC, not a frequency.
					LVInstrumentsCalcul dataCalcul2 = new LVInstrumentsCalcul(this.GetAnalogInput(function - analogOffset));
					dRet = dataCalcul2.CalculDC();
					break;
			}

			return (dRet);
		}

		/// <summary>
		/// Calculate the Energy Value
		/// </summary>
		public virtual double CalculEnergy(int function, int mode, int meterIndex, bool refresh)
		{
			// Integrates real power over time into the per-meter Energy slot, one step per
			// refreshing call; each step multiplies the current power by the hours elapsed since
			// the previous call, measured with TickCount.
			double dRet = 0;
			int iNowTime = 0;
			double dTime = 0;
			double dElement = 0;
			LVMeteringCalcul lvAcqCalcul = new LVMeteringCalcul(this.samplingWindow);

			if (refresh == true)
			{
				// The first call, or the first after a reset, only records the time: dRet stays 0,
				// and the store at the end writes 0 into the Energy slot, so the accumulated total
				// restarts.
				if ((MeteringData.GetTimeReset(meterIndex) == true) || (MeteringData.GetLastAcqTime(meterIndex) == 0))
				{
					MeteringData.SetLastAcqTime(meterIndex, Environment.TickCount);
					MeteringData.SetTimeReset(meterIndex, false);
				}
				else
				{
					iNowTime = Environment.TickCount;
					// Milliseconds to hours: 1800 ms gives 0.0005 h, so a steady 2000 from
					// CalculPQS adds 1 to the total. The new time is stored before the switch, so
					// an unmatched code still advances the clock and leaves the total unchanged.
					dTime = ((iNowTime - MeteringData.GetLastAcqTime(meterIndex)) / 1000.0d) / 3600.0d;
					MeteringData.SetLastAcqTime(meterIndex, iNowTime);

					// The running total starts from the stored value so that each call adds
					// exactly one step.
					dRet = this.GetMeterValue(meterIndex, (int)EMeteringWattmetre.Energy);

					switch (function)
					{
						case (int)EMeteringFunction.E1:
							//Read wattmeter value							
							dElement = lvAcqCalcul.CalculPQS(PQSMode.P, this.E1, this.I1);

							//Calculate total
							dRet = dRet + (dElement * dTime);

							break;

						case (int)EMeteringFunction.E2:
							//Read wattmeter value
							dElement = lvAcqCalcul.CalculPQS(PQSMode.P, this.E2, this.I2);

							//Calculate total
							dRet = dRet + (dElement * dTime);
							break;

						case (int)EMeteringFunction.E3:
							//Read wattmeter value
							dElement = lvAcqCalcul.CalculPQS(PQSMode.P, this.E3, this.I3);

							//Calculate total
							dRet = dRet + (dElement * dTime);
							break;

						case (int)EMeteringFunction.E4:
							//Read wattmeter value
							dElement = lvAcqCalcul.CalculPQS(PQSMode.P, this.E4, this.I4);

							//Calculate total
							dRet = dRet + (dElement * dTime);
							break;

						case (int)EMeteringFunction.E1E2:
							//Read wattmeter value
							dElement = lvAcqCalcul.CalculPQS(PQSMode.P, this.E1, this.I2);

							//Calculate total
							dRet = dRet + (dElement * dTime);
							break;

						case (int)EMeteringFunction.E1E3:
							//Read wattmeter value
							dElement = lvAcqCalcul.CalculPQS(PQSMode.P, this.E1, this.I3);

							//Calculate total
							dRet = dRet + (dElement * dTime);
							break;

						case (int)EMeteringFunction.E1E4:
							//Read wattmeter value
							dElement = lvAcqCalcul.CalculPQS(PQSMode.P, this.E1, this.I4);

							//Calculate total
							dRet = dRet + (dElement * dTime);
							break;

						case (int)EMeteringFunction.E2E3:
							//Read wattmeter value
							dElement = lvAcqCalcul.CalculPQS(PQSMode.P, this.E2, this.I1);

							//Calculate total
							dRet = dRet + (dElement * dTime);
							break;

						case (int)EMeteringFunction.E2E4:
							//Read wattmeter value
							dElement = lvAcqCalcul.CalculPQS(PQSMode.P, this.E3, this.I1);

							//Calculate total
							dRet = dRet + (dElement * dTime);
							break;

						case (int)EMeteringFunction.E3E4:
							//Read wattmeter value
							dElement = lvAcqCalcul.CalculPQS(PQSMode.P, this.E4, this.I1);

							//Calculate total
							dRet = dRet + (dElement * dTime);
							break;

						case (int)EMeteringFunction.E1E2E3:
							//Read wattmeter value
							dElement = lvAcqCalcul.CalculPQS(PQSMode.P, this.E1, this.I1);
							// This code adds channels 1 and 2 only; W1W2W3 adds all three.
							dElement += lvAcqCalcul.CalculPQS(PQSMode.P, this.E2, this.I2);

							//Calculate total
							dRet = dRet + (dElement * dTime);
							break;

						case (int)EnergyFunction.W1W2W3:
							//Read wattmeter value
							dElement = lvAcqCalcul.CalculPQS(PQSMode.P, this.E1, this.I1);
							dElement += lvAcqCalcul.CalculPQS(PQSMode.P, this.E2, this.I2);
							dElement += lvAcqCalcul.CalculPQS(PQSMode.P, this.E3, this.I3);

							//Calculate total
							dRet = dRet + (dElement * dTime);
							break;

						case (int)EnergyFunction.W1_3:
							//Read wattmeter value
							dElement = lvAcqCalcul.CalculPQS3P(PQSMode.P, this.E1, this.I1);

							//Calculate total
							dRet = dRet + (dElement * dTime);
							break;

						case (int)EnergyFunction.W2_3:
							//Read wattmeter value
							dElement = lvAcqCalcul.CalculPQS3P(PQSMode.P, this.E2, this.I2);

							//Calculate total
							dRet = dRet + (dElement * dTime);
							break;

						case (int)EnergyFunction.W3_3:
							//Read wattmeter value
							dElement = lvAcqCalcul.CalculPQS3P(PQSMode.P, this.E3, this.I3);

							//Calculate total
							dRet = dRet + (dElement * dTime);
							break;

						case (int)EnergyFunction.W4_3:
							//Read wattmeter value
							dElement = lvAcqCalcul.CalculPQS3P(PQSMode.P, this.E4, this.I4);

							//Calculate total
							dRet = dRet + (dElement * dTime);
							break;
					}
				}
			}
			else
			{
				// Without refresh the total is only read, or reported as 0 while the reset flag is
				// set; the flag is not cleared here and the time is not advanced.
				if (MeteringData.GetTimeReset(meterIndex) == true)
				{
					dRet = 0;
				}
				else
				{
					dRet = this.GetMeterValue(meterIndex, (int)EMeteringWattmetre.Energy);
				}
			}

			// The result is written back on every path, so a 0 returned during a reset or a
			// restart also clears the stored total.
			this.SetMeterValue(meterIndex, (int)EMeteringWattmetre.Energy, dRet);

			return (dRet);
		}

		/// <summary>
		/// Calculate the Reactive Power Integral Value
		/// </summary>
		public virtual double CalculReactivePowerIntegral(int function, int mode, int meterIndex, bool refresh)
		{
			// Same stepping scheme as CalculEnergy, using reactive power Q; it reads and writes
			// the same lastAcqTime entry, reset flag and Energy slot, so calling both methods with
			// one meterIndex mixes their time steps and totals.
			double dRet = 0;
			int iNowTime = 0;
			double dTime = 0;
			double dElement = 0;
			LVMeteringCalcul lvAcqCalcul = new LVMeteringCalcul(this.samplingWindow);

			if (refresh == true)
			{
				if ((MeteringData.GetTimeReset(meterIndex) == true) || (MeteringData.GetLastAcqTime(meterIndex) == 0))
				{
					MeteringData.SetLastAcqTime(meterIndex, Environment.TickCount);
					MeteringData.SetTimeReset(meterIndex, false);
				}
				else
				{
					iNowTime = Environment.TickCount;
					// Same millisecond-to-hour conversion as in CalculEnergy.
					dTime = ((iNowTime - MeteringData.GetLastAcqTime(meterIndex)) / 1000.0d) / 3600.0d;
					MeteringData.SetLastAcqTime(meterIndex, iNowTime);

					dRet = this.GetMeterValue(meterIndex, (int)EMeteringWattmetre.Energy);

					switch (function)
					{
						case (int)EMeteringFunction.E1:
							//Read wattmeter value
							dElement = lvAcqCalcul.CalculPQS(PQSMode.Q, this.E1, this.I1);

							//Calculate total
							dRet = dRet + (dElement * dTime);

							break;

						case (int)EMeteringFunction.E2:
							//Read wattmeter value
							dElement = lvAcqCalcul.CalculPQS(PQSMode.Q, this.E2, this.I2);

							//Calculate total
							dRet = dRet + (dElement * dTime);
							break;

						case (int)EMeteringFunction.E3:
							//Read wattmeter value
							dElement = lvAcqCalcul.CalculPQS(PQSMode.Q, this.E3, this.I3);

							//Calculate total
							dRet = dRet + (dElement * dTime);
							break;

						case (int)EMeteringFunction.E4:
							//Read wattmeter value
							dElement = lvAcqCalcul.CalculPQS(PQSMode.Q, this.E4, this.I4);

							//Calculate total
							dRet = dRet + (dElement * dTime);
							break;

						case (int)EMeteringFunction.E1E2:
							//Read wattmeter value
							dElement = lvAcqCalcul.CalculPQS(PQSMode.Q, this.E1, this.I2);

							//Calculate total
							dRet = dRet + (dElement * dTime);
							break;

						case (int)EMeteringFunction.E1E3:
							//Read wattmeter value
							dElement = lvAcqCalcul.CalculPQS(PQSMode.Q, this.E1, this.I3);

							//Calculate total
							dRet = dRet + (dElement * dTime);
							break;

						case (int)EMeteringFunction.E1E4:
							//Read wattmeter value
							dElement = lvAcqCalcul.CalculPQS(PQSMode.Q, this.E1, this.I4);

							//Calculate total
							dRet = dRet + (dElement * dTime);
							break;

						case (int)EMeteringFunction.E2E3:
							//Read wattmeter value
							dElement = lvAcqCalcul.CalculPQS(PQSMode.Q, this.E2, this.I1);

							//Calculate total
							dRet = dRet + (dElement * dTime);
							break;

						case (int)EMeteringFunction.E2E4:
							//Read wattmeter value
							dElement = lvAcqCalcul.CalculPQS(PQSMode.Q, this.E3, this.I1);

							//Calculate total
							dRet = dRet + (dElement * dTime);
							break;

						case (int)EMeteringFunction.E3E4:
							//Read wattmeter value
							dElement = lvAcqCalcul.CalculPQS(PQSMode.Q, this.E4, this.I1);

							//Calculate total
							dRet = dRet + (dElement * dTime);
							break;

						case (int)EMeteringFunction.E1E2E3:
							//Read wattmeter value
							dElement = lvAcqCalcul.CalculPQS(PQSMode.Q, this.E1, this.I1);
							// Channels 1 and 2 only, as in the matching energy case.
							dElement += lvAcqCalcul.CalculPQS(PQSMode.Q, this.E2, this.I2);

							//Calculate total
							dRet = dRet + (dElement * dTime);
							break;

						case (int)ReactivePowerIntegralFunction.ΣQ1ΣQ2ΣQ3:
							//Read wattmeter value
							dElement = lvAcqCalcul.CalculPQS(PQSMode.Q, this.E1, this.I1);
							dElement += lvAcqCalcul.CalculPQS(PQSMode.Q, this.E2, this.I2);
							dElement += lvAcqCalcul.CalculPQS(PQSMode.Q, this.E3, this.I3);

							//Calculate total
							dRet = dRet + (dElement * dTime);
							break;

						case (int)ReactivePowerIntegralFunction.ΣQ1_3:
							//Read wattmeter value
							dElement = lvAcqCalcul.CalculPQS3P(PQSMode.Q, this.E1, this.I1);

							//Calculate total
							dRet = dRet + (dElement * dTime);
							break;

						case (int)ReactivePowerIntegralFunction.ΣQ2_3:
							//Read wattmeter value
							dElement = lvAcqCalcul.CalculPQS3P(PQSMode.Q, this.E2, this.I2);

							//Calculate total
							dRet = dRet + (dElement * dTime);
							break;

						case (int)ReactivePowerIntegralFunction.ΣQ3_3:
							//Read wattmeter value
							dElement = lvAcqCalcul.CalculPQS3P(PQSMode.Q, this.E3, this.I3);

							//Calculate total
							dRet = dRet + (dElement * dTime);
							break;

						case (int)ReactivePowerIntegralFunction.ΣQ4_3:
							//Read wattmeter value
							dElement = lvAcqCalcul.CalculPQS3P(PQSMode.Q, this.E4, this.I4);

							//Calculate total
							dRet = dRet + (dElement * dTime);
							break;
					}
				}
			}
			else
			{
				if (MeteringData.GetTimeReset(meterIndex) == true)
				{
					dRet = 0;
				}
				else
				{
					dRet = this.GetMeterValue(meterIndex, (int)EMeteringWattmetre.Energy);
				}
			}

			this.SetMeterValue(meterIndex, (int)EMeteringWattmetre.Energy, dRet);

			return (dRet);
		}

		/// <summary>
		/// Calculate the Torque Value
		/// </summary>
		public virtual double CalculTorque(int function, PmMode mode, UnitsEnum units)
		{
			double dRet = 0;
			float[] inputData;

			LVMeteringCalcul lvAcqCalcul = new LVMeteringCalcul(this.samplingWindow);
			int analogOffset;

			// The None code returns 0 before any input is read.
			if (function == (int)TorqueFunction.None)
			{
				return 0;
			}
			if (mode == PmMode.C)
			{
				// An offset of -7 makes the analog index function + 7; function 1, for example,
				// asks GetAnalogInput for 8. Mode C computes torque from that input and N; any
				// other mode returns the input's DC value.
				analogOffset = -7;
				inputData = this.GetAnalogInput(function - analogOffset);
				dRet = lvAcqCalcul.CalculTorque(mode, units, inputData, this.N);

			}
			else
			{
				analogOffset = -7;
				inputData = this.GetAnalogInput(function - analogOffset);
				LVInstrumentsCalcul dataCalcul = new LVInstrumentsCalcul(inputData);
				dRet = dataCalcul.CalculDC();
			}

			return (dRet);
		}

		/// <summary>
		/// Calculate the Speed Value
		/// </summary>
		public virtual double CalculSpeed(int function, int mode)
		{
			double dRet = 0;
			// Built from N in advance; only the N case keeps it, since the analog case replaces
			// it.
			LVInstrumentsCalcul dataCalcul = new LVInstrumentsCalcul(this.N);

			switch (function)
			{
				// The encoder reading comes from a trailing value of fData, not from a sample
				// block.
				case (int)EMeteringFunction.ENCODEUR:
					dRet = this.Encoder;
					break;
				case (int)EMeteringFunction.N:
					dRet = dataCalcul.CalculDC();
					break;
				default:
					// Same function + 7 mapping to analog inputs as CalculTorque, CalculRatio and
					// CalculPhaseAngle.
					int analogOffset = -7;
					dataCalcul = new LVInstrumentsCalcul(this.GetAnalogInput(function - analogOffset));
					dRet = dataCalcul.CalculDC();
					break;
			}

			return (dRet);
		}

		/// <summary>
		/// Calculate the Ratio Value
		/// </summary>
		public virtual double CalculRatio(int function, int mode)
		{
			if (function == (int)RatioFunction.None)
			{
				return 0;
			}
			// As in CalculPhaseAngle, the result is the DC value of analog input function + 7.
			int analogOffset = -7;
			LVInstrumentsCalcul dataCalcul = new LVInstrumentsCalcul(this.GetAnalogInput(function - analogOffset));
			return dataCalcul.CalculDC();
		}

		/// <summary>
		/// Calculate the PhaseAngle Value
		/// </summary>
		public virtual double CalculPhaseAngle(int function, int mode)
		{
			if (function == (int)PhaseAngleFunction.None)
			{
				return 0;
			}
			int analogOffset = -7;
			LVInstrumentsCalcul dataCalcul = new LVInstrumentsCalcul(this.GetAnalogInput(function - analogOffset));
			return dataCalcul.CalculDC();
		}

		/// <summary>
		/// Calculate the PhaseShift Value
		/// </summary>
		public virtual double CalculPhaseShift(int function, int mode)
		{
			double dRet = 0;
			// Single-channel codes measure the phase between a voltage and its own current;
			// two-channel codes measure it between two voltages. Other codes return 0.
			LVMeteringCalcul dataCalcul = new LVMeteringCalcul(this.samplingWindow);

			switch (function)
			{
				case (int)EMeteringFunction.E1:
					dRet = dataCalcul.CalculPhase(this.E1, this.I1);
					break;
				case (int)EMeteringFunction.E2:
					dRet = dataCalcul.CalculPhase(this.E2, this.I2);
					break;
				case (int)EMeteringFunction.E3:
					dRet = dataCalcul.CalculPhase(this.E3, this.I3);
					break;
				case (int)EMeteringFunction.E4:
					dRet = dataCalcul.CalculPhase(this.E4, this.I4);
					break;
				case (int)EMeteringFunction.E1E2:
					dRet = dataCalcul.CalculPhase(this.E1, this.E2);
					break;
				case (int)EMeteringFunction.E1E3:
					dRet = dataCalcul.CalculPhase(this.E1, this.E3);
					break;
				case (int)EMeteringFunction.E1E4:
					dRet = dataCalcul.CalculPhase(this.E1, this.E4);
					break;
				case (int)EMeteringFunction.E2E3:
					dRet = dataCalcul.CalculPhase(this.E2, this.E3);
					break;
				case (int)EMeteringFunction.E2E4:
					dRet = dataCalcul.CalculPhase(this.E2, this.E4);
					break;
				case (int)EMeteringFunction.E3E4:
					dRet = dataCalcul.CalculPhase(this.E3, this.E4);
					break;
			}

			return (dRet);
		}

		/// <summary>
		/// Extract each metering function from global data
		/// </summary>
		private float[] GetInput(int input)
		{
			int iInput = 0;
			int iIndex = 0;
			float[] pInput = new float[nbrPoints];

			// Maps an input index to a block of fData: voltages 0-3 to the even blocks 0, 2, 4, 6,
			// currents 4-7 to the odd blocks 1, 3, 5, 7, and any other index to the block of the
			// same number. Example: input 5 with nbrPoints 1000 gives block 3, samples fData[3000]
			// to fData[3999].
			if ((input >= 0) && (input <= 3)) //Voltage input
			{
				iInput = input * 2;
			}
			else if ((input >= 4) && (input <= 7)) //Current input
			{
				iInput = ((input - 4) * 2) + 1;
			}
			else
			{
				iInput = input;
			}

			// Indexes are not checked against fData.Length, so an input or nbrPoints that reaches
			// past the buffer throws IndexOutOfRangeException.
			for (int i = 0; i < nbrPoints; i++)
			{
				iIndex = (nbrPoints * iInput) + i;

				pInput[i] = this.fData[iIndex];
			}

			return (pInput);
		}

		/// <summary>
		/// Returns the second-to-last element of fData, read directly without a block offset.
		/// </summary>
		private float GetEncoderValue()
		{
			int iLen = this.fData.Length;
			return this.fData[iLen - 2];
		}

		/// <summary>
		/// Returns the last element of fData.
		/// </summary>
		private float GetModuleIndex()
		{
			int iLen = this.fData.Length;
			return this.fData[iLen - 1];
		}

		/// <summary>
		/// Out-of-range meter indexes are ignored on set, and GetLastAcqTime returns 0 for them,
		/// which the energy methods take as not started, so they restart on every call for such an
		/// index.
		/// </summary>
		private static void SetLastAcqTime(int meterIndex, int time)
		{
			if ((meterIndex >= 0) && (meterIndex < MeteringData.lastAcqTime.Length))
			{
				MeteringData.lastAcqTime[meterIndex] = time;
			}
		}

		private static int GetLastAcqTime(int meterIndex)
		{
			if ((meterIndex >= 0) && (meterIndex < MeteringData.lastAcqTime.Length))
			{
				return MeteringData.lastAcqTime[meterIndex];
			}

			return 0;
		}

		/// <summary>
		/// Same bounds rule as SetLastAcqTime; an out-of-range index reads back as 0, which
		/// CalculMD takes as no window started.
		/// </summary>
		private static void SetInitMDMTime(int meterIndex, int time)
		{
			if ((meterIndex >= 0) && (meterIndex < MeteringData.initMDMTime.Length))
			{
				MeteringData.initMDMTime[meterIndex] = time;
			}
		}

		private static int GetInitMDMTime(int meterIndex)
		{
			if ((meterIndex >= 0) && (meterIndex < MeteringData.initMDMTime.Length))
			{
				return MeteringData.initMDMTime[meterIndex];
			}

			return 0;
		}

		/// <summary>
		/// Public so that other code can flag a meter for restart; the flag is shared by CalculMD
		/// and both energy methods for the same meterIndex. GetTimeReset returns false for an
		/// invalid index.
		/// </summary>
		public static void SetTimeReset(int meterIndex, bool reset)
		{
			if ((meterIndex >= 0) && (meterIndex < MeteringData.timeReset.Length))
			{
				MeteringData.timeReset[meterIndex] = reset;
			}
		}

		public static bool GetTimeReset(int meterIndex)
		{
			if ((meterIndex >= 0) && (meterIndex < MeteringData.timeReset.Length))
			{
				return MeteringData.timeReset[meterIndex];
			}

			return false;
		}

		/// <summary>
		/// Writes are skipped when either index is out of range, and GetMeterValue then returns 0
		/// for that slot.
		/// </summary>
		private void SetMeterValue(int meterIndex, int index, double val)
		{
			if ((meterIndex >= 0) &&
				(meterIndex < BraviBexGlobal.NB_METERING_METER) &&
				(index >= 0) &&
				(index < MeteringData.NB_INDEX))
			{
				MeteringData.meterValue[meterIndex, index] = val;
			}
		}

		private double GetMeterValue(int meterIndex, int index)
		{
			if ((meterIndex >= 0) &&
				(meterIndex < BraviBexGlobal.NB_METERING_METER) &&
				(index >= 0) &&
				(index < MeteringData.NB_INDEX))
			{
				return MeteringData.meterValue[meterIndex, index];
			}

			return 0;
		}
	} //Class
}
