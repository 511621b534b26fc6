/*
 * Feeds synthetic DAI frames into MeteringData and SeriesCompensationData. It checks computed
 * voltage, harmonics, efficiency, demand, energy, phase shift and crest factor. Frame lays out 16
 * blocks of n samples plus two trailing values, and Sine gives the samples for one block. Normal8
 * wraps a 1024-point frame with the Normal8Cycles window. Demand and energy are read several times
 * for one meter number with a sleep in between, because they build up over time.
 */
using System;
using System.Threading;
using RaltaLia.Acq;
using RaltaLia.GarmeTec.PrivoTia;
using Xunit;
using static RaltaLia.GarmeTec.PrivoTia.BraviBexGlobal;

namespace RaltaLia.Tests.PrivoTiaFixes
{
	public class MeteringDataTests
	{
		// DAI frame: 16 blocks of n samples (E1,I1,E2,I2,E3,I3,E4,I4,AI1..AI8), then encoder and module index.
		internal static float[] Frame(int n, params (int block, Func<int, double> f)[] signals)
		{
			// Blocks not named stay zero. The frame has 16 * n + 2 floats, for example 16386 for n
			// = 1024.
			var frame = new float[16 * n + 2];
			foreach (var s in signals)
				for (int i = 0; i < n; i++) frame[s.block * n + i] = (float)s.f(i);
			return frame;
		}

		// rms volts of harmonic h over 8 cycles in 1024 points, phase in degrees
		internal static Func<int, double> Sine(double rms, int h = 1, double deg = 0, int cycles = 8, int n = 1024)
		{
			// With the defaults, a third harmonic makes 3 * 8 = 24 whole periods in the 1024
			// points, so each block holds whole periods of every harmonic used.
			return i => rms * Math.Sqrt(2) * Math.Sin(2 * Math.PI * h * cycles * i / n + deg * Math.PI / 180);
		}

		static MeteringData Normal8(params (int, Func<int, double>)[] signals)
		{
			return new MeteringData(Frame(1024, signals)) { SamplingWindow = SamplingWindow.Normal8Cycles };
		}

		[Fact]
		public void HarmonicsCountOnceAndDcDoesNotEnter()
		{
			// 100 V fundamental + 10 V third harmonic + 20 V DC
			var md = Normal8((0, i => Sine(100)(i) + Sine(10, 3)(i) + 20));
			// A 10 V third harmonic on a 100 V fundamental gives 10 for both the harmonic value
			// and the THD against the fundamental (10 / 100 * 100). The 20 V offset must add to
			// neither. THD against the total is 100 * 10 / sqrt(100^2 + 10^2), about 9.95.
			Assert.Equal(10, md.CalculVoltage((int)VoltageFunction.E1, (int)EIMode.MODE_AC_H), 1);
			Assert.Equal(10, md.CalculVoltage((int)VoltageFunction.E1, (int)EIMode.MODE_AC_THD1), 1);
			Assert.Equal(100 * 10 / Math.Sqrt(100 * 100 + 10 * 10), md.CalculVoltage((int)VoltageFunction.E1, (int)EIMode.MODE_AC_THD), 1);
		}

		[Fact]
		public void EfficiencyPinOverPmInHorsepowerEqualsSi()
		{
			// Pin = 100 V x 10 A = 1000 W; Pm = 10 N.m x 1500 rpm = 1570.8 W = 2.1065 HP
			var md = Normal8((0, Sine(100)), (1, Sine(10)), (14, i => 10), (15, i => 1500));
			// Mechanical power is 10 * 1500 * 2 pi / 60, about 1570.8 W. Efficiency is 1000 /
			// 1570.8 * 100, about 63.7 %, whatever unit is chosen for display.
			double expected = 1000 / (10 * 1500 * 2 * Math.PI / 60) * 100;
			Assert.Equal(expected, md.CalculEfficiency((int)EfficiencyFunction.P1PM, (int)PmMode.NC, (int)UnitsEnum.SI_PM_HP), 1);
		}

		[Fact]
		public void MaximumDemandCountsFromTheFirstRefresh()
		{
			var md = Normal8((0, Sine(100)), (1, Sine(10)));
			const int meter = 16;
			const float period = 0.01f; // minutes
			// A period of 0.01 minutes is 0.6 s, so the 0.8 s wait passes one full period. The
			// third call should then read the 1000 W of 100 V and 10 A in phase.
			md.CalculPower((int)PowerFunction.MDM_1, (int)PQSMode.P, 0, meter, true, period);
			md.CalculPower((int)PowerFunction.MDM_1, (int)PQSMode.P, 0, meter, true, period);
			Thread.Sleep(800);
			Assert.Equal(1000, md.CalculPower((int)PowerFunction.MDM_1, (int)PQSMode.P, 0, meter, true, period), 1);
		}

		[Fact]
		public void CloneKeepsTheFrameAndTheMeterTotals()
		{
			var md = Normal8((0, Sine(100)), (1, Sine(10)));
			const int meter = 17;
			md.CalculEnergy((int)EnergyFunction.WE1I1, 0, meter, true);
			Thread.Sleep(50);
			double energy = md.CalculEnergy((int)EnergyFunction.WE1I1, 0, meter, true);
			var clone = (MeteringData)md.Clone();
			Assert.Equal(100, clone.CalculVoltage((int)VoltageFunction.E1, (int)EIMode.AC), 2);
			Assert.True(energy > 0);
			// The last argument false reads the stored total without adding to it. The result must
			// equal the value from before Clone, even though time has passed since.
			Assert.Equal(energy, md.CalculEnergy((int)EnergyFunction.WE1I1, 0, meter, false));
		}

		class SeriesCompensationProbe : SeriesCompensationData
		{
			public SeriesCompensationProbe(float[] frame) : base(frame) { }
			/// <summary>
			/// mDataType is protected, so a subclass is needed to read it.
			/// </summary>
			public LVAcqDataType Kind { get { return mDataType; } }
		}

		[Fact]
		public void SeriesCompensationDataIsItsOwnKindAndStartsEmpty()
		{
			Assert.Equal(LVAcqDataType.DATA_TYPE_SERIES_COMPENSATION, new SeriesCompensationProbe(Frame(1024)).Kind);
			// Built without a frame, SeriesCompensationData reads 0 for E1 rather than failing.
			Assert.Equal(0, new SeriesCompensationData().CalculVoltage((int)VoltageFunction.E1, (int)EIMode.AC));
		}

		[Fact]
		public void SeriesCompensationPhaseKeepsItsSignInBothWindows()
		{
			// E1 leads E3 by 45 degrees
			var normal = new SeriesCompensationData(Frame(1024, (0, Sine(100, 1, 45)), (4, Sine(100))))
				{ SamplingWindow = SamplingWindow.Normal8Cycles };
			// The extended window puts 16 cycles in 2048 points, so each block again holds whole
			// periods. The 45 degree lead must come out positive in both windows, within 1 degree.
			var extended = new SeriesCompensationData(Frame(2048, (0, Sine(100, 1, 45, 16, 2048)), (4, Sine(100, 1, 0, 16, 2048))))
				{ SamplingWindow = SamplingWindow.WindowExtended };
			Assert.Equal(45, normal.CalculPhaseShift(5, 0), 1.0);
			Assert.Equal(45, extended.CalculPhaseShift(5, 0), 1.0);
		}

		[Fact]
		public void CrestFactorOfFlatAndOffsetSignals()
		{
			// flat 5 V in the extended window: no periods, crest (max-min)/2 = 0
			var flat = new MeteringData(Frame(2048, (0, i => 5), (2, i => 5), (4, i => 5))) { SamplingWindow = SamplingWindow.WindowExtended };
			// A flat signal gives no periods to measure. The crest factor and CalculPNZ therefore
			// read 0.
			Assert.Equal(0, flat.CalculVoltage((int)VoltageFunction.E1, (int)EIMode.CF));
			Assert.Equal(0, new LVMeteringCalcul(SamplingWindow.WindowExtended).CalculPNZ(PNZMode.P, flat.E1, flat.E2, flat.E3));
			// 10 V DC + 1 V peak: crest 1 V over rms sqrt(100.5)
			var offset = Normal8((0, i => 10 + Sine(1 / Math.Sqrt(2))(i)));
			Assert.Equal(1 / Math.Sqrt(100.5), offset.CalculVoltage((int)VoltageFunction.E1, (int)EIMode.CF), 3);
		}

		[Fact]
		public void NoneAnalogFunctionsReadZero()
		{
			var md = Normal8((14, i => 3));
			// Block 14 is nonzero, so the zeros must come from the None functions rather than from
			// an empty frame.
			Assert.Equal(0, md.CalculTorque((int)TorqueFunction.None, PmMode.NC, UnitsEnum.SI));
			Assert.Equal(0, md.CalculRatio((int)RatioFunction.None, 0));
			Assert.Equal(0, md.CalculPhaseAngle((int)PhaseAngleFunction.None, 0));
		}
	}
}
