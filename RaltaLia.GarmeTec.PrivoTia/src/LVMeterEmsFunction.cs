using RaltaLia.Acq;
using RaltaLia.Windows.Forms;
using RaltaLia.Settings;



namespace RaltaLia.GarmeTec.PrivoTia
{
    public class LVMeterEmsFunction : LVMeterFunction
    {
        private BraviBexGlobal.NbPhaseEnum nbPhase = BraviBexGlobal.NbPhaseEnum.Full;

        public virtual void RemoveAIFunctions()
        {

        }

        /// <summary>
        /// The reading of the current function, mode and units on a metering frame (a MeteringData):
        /// the MeteringData calculation of this list's meter type.
        /// </summary>
        public override double CalculateCurrentFunction(int meterIndex, LVAcqData data)
        {
            MeteringData m = (MeteringData)data;
            int f = CurrentFunctionIndex;
            int mode = CurrentModeIndex;
            int units = CurrentUnitIndex;

            switch (functionsType)
            {
                case BraviBexGlobal.MeterType.Voltage: return m.CalculVoltage(f, mode);
                case BraviBexGlobal.MeterType.Current: return m.CalculCurrent(f, mode);
                case BraviBexGlobal.MeterType.Power: return m.CalculPower(f, mode, units, meterIndex, true, period);
                case BraviBexGlobal.MeterType.Efficiency: return m.CalculEfficiency(f, mode, units);
                case BraviBexGlobal.MeterType.Impedance: return m.CalculImpedance(f, mode);
                case BraviBexGlobal.MeterType.PowerFactor: return m.CalculPowerFactor(f, (BraviBexGlobal.PFMode)mode);
                case BraviBexGlobal.MeterType.Frequency: return m.CalculFrequency(f, mode, sampleFrequency);
                case BraviBexGlobal.MeterType.Energy: return m.CalculEnergy(f, mode, meterIndex, true);
                case BraviBexGlobal.MeterType.ReactivePowerIntegral: return m.CalculReactivePowerIntegral(f, mode, meterIndex, true);
                case BraviBexGlobal.MeterType.Torque: return m.CalculTorque(f, (BraviBexGlobal.PmMode)mode, (BraviBexGlobal.UnitsEnum)units);
                case BraviBexGlobal.MeterType.Speed: return m.CalculSpeed(f, mode);
                case BraviBexGlobal.MeterType.Ratio: return m.CalculRatio(f, mode);
                case BraviBexGlobal.MeterType.PhaseAngle: return m.CalculPhaseAngle(f, mode);
                case BraviBexGlobal.MeterType.PhaseShift: return m.CalculPhaseShift(f, mode);
                default: return 0;
            }
        }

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
