/*
 * Reads one meter value from an acquisition frame. The meter type in FunctionsType picks a
 * calculation on MeteringData, which receives the selected function, mode and unit indices plus
 * Period and SampleFrequency. FunctionsType, Period and SampleFrequency need to be set before
 * CalculateCurrentFunction runs, because it reads the fields directly. The phase-index conversions
 * and RemoveAIFunctions are virtual hooks that here only return the index unchanged or do nothing.
 */
using RaltaLia.Acq;
using RaltaLia.Windows.Forms;
using RaltaLia.Settings;



namespace RaltaLia.GarmeTec.PrivoTia
{
    public class LVMeterEmsFunction : LVMeterFunction
    {
        /// <summary>
        /// Starts at Full, so NbPhase reads Full until it is set.
        /// </summary>
        private BraviBexGlobal.NbPhaseEnum nbPhase = BraviBexGlobal.NbPhaseEnum.Full;

        /// <summary>
        /// Empty here; LVMeterEmsType.RemoveAIFunctions forwards to this method, so it has an
        /// effect only in a subclass that overrides it.
        /// </summary>
        public virtual void RemoveAIFunctions()
        {

        }

        /// <summary>
        /// The reading of the current function, mode and units on a metering frame (a MeteringData):
        /// the MeteringData calculation of this list's meter type.
        /// </summary>
        public override double CalculateCurrentFunction(int meterIndex, LVAcqData data)
        {
            // Direct cast: a frame that is not a MeteringData throws InvalidCastException rather
            // than reaching the default branch.
            MeteringData metering = (MeteringData)data;
            int function = CurrentFunctionIndex;
            int mode = CurrentModeIndex;
            int units = CurrentUnitIndex;

            // Only the listed meter types produce a reading; each case hands the indices to one
            // MeteringData method, converting mode or units to the enum that method takes where
            // needed.
            switch (functionsType)
            {
                case BraviBexGlobal.MeterType.Voltage: return metering.CalculVoltage(function, mode);
                case BraviBexGlobal.MeterType.Current: return metering.CalculCurrent(function, mode);
                // Power, energy and reactive power integral also get the meter index and true, and
                // only power gets the demand period.
                case BraviBexGlobal.MeterType.Power: return metering.CalculPower(function, mode, units, meterIndex, true, period);
                case BraviBexGlobal.MeterType.Efficiency: return metering.CalculEfficiency(function, mode, units);
                case BraviBexGlobal.MeterType.Impedance: return metering.CalculImpedance(function, mode);
                case BraviBexGlobal.MeterType.PowerFactor: return metering.CalculPowerFactor(function, (BraviBexGlobal.PFMode)mode);
                // Frequency uses sampleFrequency, so if it was never set, 0 is passed to
                // CalculFrequency.
                case BraviBexGlobal.MeterType.Frequency: return metering.CalculFrequency(function, mode, sampleFrequency);
                case BraviBexGlobal.MeterType.Energy: return metering.CalculEnergy(function, mode, meterIndex, true);
                case BraviBexGlobal.MeterType.ReactivePowerIntegral: return metering.CalculReactivePowerIntegral(function, mode, meterIndex, true);
                case BraviBexGlobal.MeterType.Torque: return metering.CalculTorque(function, (BraviBexGlobal.PmMode)mode, (BraviBexGlobal.UnitsEnum)units);
                case BraviBexGlobal.MeterType.Speed: return metering.CalculSpeed(function, mode);
                case BraviBexGlobal.MeterType.Ratio: return metering.CalculRatio(function, mode);
                case BraviBexGlobal.MeterType.PhaseAngle: return metering.CalculPhaseAngle(function, mode);
                case BraviBexGlobal.MeterType.PhaseShift: return metering.CalculPhaseShift(function, mode);
                // Any meter type not listed above reads 0.
                default: return 0;
            }
        }

        /// <summary>
        /// Returns the index unchanged for any phase count; a subclass can override this to map
        /// between full-phase and reduced-phase indices.
        /// </summary>
        public virtual int ConvertIndexFromFullPhase(int index, BraviBexGlobal.NbPhaseEnum nbPhase)
        {
            return index;
        }

        public virtual int ConvertIndexToFullPhase(int index, BraviBexGlobal.NbPhaseEnum nbPhase)
        {
            return index;
        }

        // Properties
        private BraviBexGlobal.SamplingWindow samplingWindow;
        public BraviBexGlobal.SamplingWindow SamplingWindow
        {
            get { return samplingWindow; }
            set { samplingWindow = value; }
        }

        private BraviBexGlobal.MeterType functionsType;
        public BraviBexGlobal.MeterType FunctionsType
        {
            get { return functionsType; }
            set { functionsType = value; }
        }


        /// <summary>
        /// Maximum demand period in minutes (power meters).
        /// </summary>
        private float period;
        public float Period
        {
            get { return period; }
            set { period = value; }
        }

        /// <summary>
        /// Sample frequency of the metering acquisition in Hz (frequency meters).
        /// </summary>
        private float sampleFrequency;
        public float SampleFrequency
        {
            get { return sampleFrequency; }
            set { sampleFrequency = value; }
        }

        public BraviBexGlobal.NbPhaseEnum NbPhase
        {
            get { return nbPhase; }
            set { nbPhase = value; }
        }
    }
}
