/*
 * Metering data of the series-compensation type. It scales the base power and voltage results, and
 * computes a phase shift only for the PSE1E3 function, from E1 and E3 over the sampling window.
 */
using System;
using RaltaLia.Acq;

namespace RaltaLia.GarmeTec.PrivoTia
{
    [Serializable]
    public class SeriesCompensationData : MeteringData
    {
        private const double PL_E_FACT = 1.732;
        private const double PL_P_FACT = 3.0;

        /// <summary>
        /// Sizes the base float array to hold NB_BYTES, then gives mData its own NB_BYTES byte
        /// buffer.
        /// </summary>
        public SeriesCompensationData() : base(new float[NB_BYTES / sizeof(float)])
        {
            mData = new byte[NB_BYTES];
            mDataType = LVAcqDataType.DATA_TYPE_SERIES_COMPENSATION;
        }
        public SeriesCompensationData(float[] data)
            : base(data)
        {
            mDataType = LVAcqDataType.DATA_TYPE_SERIES_COMPENSATION;
        }

        public override double CalculPower(int function, int mode, int units, int meterIndex, bool refresh, float period)
        {
          // Example: a base result of 2,000,000 gives 2,000,000 × 3 / 1,000,000 = 6.
          return base.CalculPower(function, mode, units, meterIndex, refresh, period) * PL_P_FACT / 1000000;
        }

        public override double CalculVoltage(int function, int mode)
        {
            // Example: a base result of 1000 gives 1000 × 1.732 / 1000 = 1.732.
            return base.CalculVoltage(function, mode) * PL_E_FACT/1000;
        }

        public override double CalculPhaseShift(int function, int mode)
        {
            double result = 0;

            LVSeriesCompensationCalcul calcul = new LVSeriesCompensationCalcul(SamplingWindow);

            // Any other function value leaves the result at 0.
            if (function == (int)BraviBexGlobal.PhaseShiftFunction.PSE1E3)
            {
                result = calcul.CalculPhase(E1, E3);
            }
            return result;
        }


    }
}
