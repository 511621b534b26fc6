/*
 * Computes the phase angle in degrees between two sampled signals by overriding LVMeteringCalcul's
 * two phase methods; both fold the result once by 360 toward −180..180.
 */
using System;

namespace RaltaLia.GarmeTec.PrivoTia
{
	public class LVSeriesCompensationCalcul : LVMeteringCalcul
	{
		public LVSeriesCompensationCalcul(BraviBexGlobal.SamplingWindow sw) : base(sw)
		{

		}

		/// <summary>
		/// Converts data2's minus data1's MODE_AC_1 phase from radians to degrees: 3.0 and −3.0
		/// give −343.8, folded to 16.2.
		/// </summary>
		protected override double CalculPhaseNormal(float[] data1, float[] data2)
		{
			double phase = 0;
			double phase1 = 0;
			double phase2 = 0;

			this.CalculACHarm(BraviBexGlobal.EIMode.MODE_AC_1, data1, ref phase1);
			this.CalculACHarm(BraviBexGlobal.EIMode.MODE_AC_1, data2, ref phase2);
								
			phase = (phase2 - phase1) * 180 / Math.PI;
		
			if (phase < -180)
				phase = (phase + 360);
			else
				if (phase > 180)
					phase = phase - 360;

			return phase;
		}

		/// <summary>
		/// Uses the period length of the signal with fewer periods (cal2 on a tie) and takes phase1
		/// minus phase2, the reverse of the normal order: 0.9 and 0.1 give 288, folded to −72.
		/// </summary>
		protected override double CalculPhaseExtended(float[] data1, float[] data2)
		{
			LVInstrumentsCalcul	cal1 = new LVInstrumentsCalcul(data1);
			LVInstrumentsCalcul	cal2 = new LVInstrumentsCalcul(data2);
				
			double	sampling;
			double	phase;
			double	phase1 = 0;
			double	phase2 = 0;

			this.SetParameters(ref cal1, data1);
			this.SetParameters(ref cal2, data2);

			if (cal1.NbPeriods < cal2.NbPeriods)
				sampling = cal1.GetLengthPeriod();
			else
				sampling = cal2.GetLengthPeriod();

			phase1 = cal1.CalculPhase(sampling);
			phase2 = cal2.CalculPhase(sampling);

			// A zero period length gives a phase of 0.
			if (sampling != 0)
				phase = (phase1 - phase2) * 360;
			else
				phase = 0;

			if (phase < -180)
				phase = (phase + 360);
			else
				if (phase > 180)
					phase = phase - 360;

			return phase;
		}
	}
}
