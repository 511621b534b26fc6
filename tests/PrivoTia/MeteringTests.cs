/*
 * Builds synthetic sine frames in the DAI frame layout and checks MeteringData readings, the
 * signal calculators, and the cloning of the meter catalogue. Frame allocates 16 blocks of N
 * samples plus two trailing values, Put writes a sine into the block of an input, and Data wraps a
 * frame with the eight-cycle window that matches N. Expected values follow from the amplitudes;
 * for example, 100 V rms in phase with 2 A gives 200 W.
 */
using System;
using System.Diagnostics;
using System.Threading;
using RaltaLia.GarmeTec.PrivoTia;
using Xunit;
using static RaltaLia.GarmeTec.PrivoTia.BraviBexGlobal;

namespace RaltaLia.Tests.PrivoTia
{
	public class MeteringTests
	{
		private const int N = NB_PTS_8_CYCLES;

		/// <summary>
		/// A DAI metering frame of 8 cycles (128 points a cycle): 16 input blocks (E1,I1,E2,I2,E3,I3,E4,I4,
		/// AI1..AI8), then the encoder value and the module index.
		/// </summary>
		internal static float[] Frame()
		{
			return new float[16 * N + 2];
		}

		/// <summary>
		/// Writes rms * sqrt(2) * sin(wt - phase) + dc into the block of an input.
		/// </summary>
		internal static void Put(float[] frame, Input input, double rms, double phaseDeg = 0, double dc = 0)
		{
			int i = (int)input;
			// Inputs 0 to 3 go to even blocks 0, 2, 4 and 6, inputs 4 to 7 go to odd blocks 1, 3,
			// 5 and 7, and inputs 8 and up keep their index; input 5, for instance, lands in block
			// 2 × 1 + 1 = 3.
			int block = i < 4 ? 2 * i : i < 8 ? 2 * (i - 4) + 1 : i;
			for (int k = 0; k < N; k++)
				frame[block * N + k] = (float)(dc + rms * Math.Sqrt(2) * Math.Sin(2 * Math.PI * k / NB_PTS_PER_CYCLE - phaseDeg * Math.PI / 180));
		}

		private static MeteringData Data(float[] frame)
		{
			return new MeteringData(frame) { SamplingWindow = SamplingWindow.Normal8Cycles };
		}

		/// <summary>
		/// Three in-phase elements: 100 V with 2 A, 1 A and 1 A.
		/// </summary>
		private static float[] ThreeElements()
		{
			float[] frame = Frame();
			Put(frame, Input.E1, 100);
			Put(frame, Input.E2, 100);
			Put(frame, Input.E3, 100);
			Put(frame, Input.I1, 2);
			Put(frame, Input.I2, 1);
			Put(frame, Input.I3, 1);
			return frame;
		}

		[Fact]
		public void A100VoltSineOnE1ReadsItsRms()
		{
			float[] frame = Frame();
			Put(frame, Input.E1, 100);
			Put(frame, Input.I1, 2);
			MeteringData data = Data(frame);

			// The last argument of Assert.Equal is the precision in decimal places.
			Assert.Equal(100, data.CalculVoltage((int)VoltageFunction.E1, (int)EIMode.AC), 1);
			Assert.Equal(2, data.CalculCurrent((int)VoltageFunction.E1, (int)EIMode.AC), 2);
			// P = 100 V × 2 A × cos 0 = 200 W.
			Assert.Equal(200, data.CalculPower((int)PowerFunction.PQS1, (int)PQSMode.P, 0, 0, true, 1), 0);
			Assert.Equal(1, data.CalculPowerFactor((int)PowerFactorFunction.PFE1I1, PFMode.True), 2);
			Assert.Equal(0, data.CalculPhaseShift((int)PhaseShiftFunction.PSE1I1, 0), 0);
		}

		[Fact]
		public void EachListIndexComputesWhatItsNameSays()
		{
			float[] frame = ThreeElements();
			Put(frame, Input.AI1, 0, 0, 5);
			MeteringData data = Data(frame);

			// Three elements of 100 V each: the summed entry reads 300 and the average reads 100.
			Assert.Equal(300, data.CalculVoltage((int)VoltageFunction.E1E2E3, (int)EIMode.AC), 0);
			Assert.Equal(100, data.CalculVoltage((int)VoltageFunction.AVG, (int)EIMode.AC), 0);
			// AI1 holds a pure 5 V offset with zero rms, so DC mode reads 5.
			Assert.Equal(5, data.CalculVoltage((int)VoltageFunction.AI1, (int)EIMode.DC), 2);
			// PQS1PQS2 sums 200 + 100 = 300, while PQS1_PQS3 spans elements 1 to 3: 200 + 100 +
			// 100 = 400.
			Assert.Equal(300, data.CalculPower((int)PowerFunction.PQS1PQS2, (int)PQSMode.P, 0, 0, true, 1), 0);
			Assert.Equal(400, data.CalculPower((int)PowerFunction.PQS1_PQS3, (int)PQSMode.P, 0, 0, true, 1), 0);
			Assert.Equal(1, data.CalculPowerFactor((int)PowerFactorFunction.PFEI1EI2EI3, PFMode.True), 2);
		}

		[Fact]
		public void EnergyIntegratesTheElementsItsListEntryNames()
		{
			MeteringData data = Data(ThreeElements());
			const int meter = 5;

			// After the reset, the first call for meter 5 starts the interval and the second
			// returns the energy gathered over the sleep.
			MeteringData.SetTimeReset(meter, true);
			Stopwatch watch = Stopwatch.StartNew();
			data.CalculEnergy((int)EnergyFunction.W1W2W3, 0, meter, true);
			Thread.Sleep(500);
			// At 400 W, half a second is about 400 × 0.5 / 3600 ≈ 0.056 Wh.
			double wh = data.CalculEnergy((int)EnergyFunction.W1W2W3, 0, meter, true);
			double hours = watch.Elapsed.TotalHours;

			// 400 W during the time between the two frames: at least the 0.5 s slept, at most the time measured.
			Assert.InRange(wh, 400 * 0.49 / 3600, 400 * (hours + 0.02 / 3600));
		}

		[Fact]
		public void SignalMaths()
		{
			float[] e = new float[N], i = new float[N];
			for (int k = 0; k < N; k++)
			{
				double wt = 2 * Math.PI * k / NB_PTS_PER_CYCLE;
				e[k] = (float)(100 * Math.Sqrt(2) * Math.Sin(wt));
				i[k] = (float)(2 * Math.Sqrt(2) * Math.Sin(wt - Math.PI / 6));
			}

			LVInstrumentsCalcul instruments = new LVInstrumentsCalcul(e);
			Assert.Equal(100, instruments.CalculRMS(), 1);
			// The argument is the sample period for 60 Hz, 1 / (60 × NB_PTS_PER_CYCLE) seconds, so
			// a sine that completes one cycle every NB_PTS_PER_CYCLE samples reads 60.
			Assert.Equal(60, instruments.CalculFrequency(1.0 / (60 * NB_PTS_PER_CYCLE)), 1);

			// A current lagging 30 degrees (inductive): P = VI cos 30, Q = VI sin 30 > 0, R = Z cos 30.
			LVMeteringCalcul metering = new LVMeteringCalcul(SamplingWindow.Normal8Cycles);
			// 100 × 2 × cos 30° ≈ 173.2 W, 100 × 2 × sin 30° = 100 var, and Z = 100 / 2 = 50 ohm.
			Assert.Equal(173.2, metering.CalculPQS(PQSMode.P, e, i), 0);
			Assert.Equal(100, metering.CalculPQS(PQSMode.Q, e, i), 0);
			Assert.Equal(50 * Math.Cos(Math.PI / 6), metering.CalculRXZ(RXZModel.Serial, RXZMode.R, e, i), 1);
			// Abs leaves the sign of the phase unchecked.
			Assert.Equal(30, Math.Abs(metering.CalculPhase(e, i)), 0);
			Assert.Equal(30, Math.Abs(new LVSeriesCompensationCalcul(SamplingWindow.Normal8Cycles).CalculPhase(e, i)), 0);
		}

		[Fact]
		public void MeterCatalogueClonesAndComputesTheCurrentFunction()
		{
			LVMeterEmsFunction functions = new LVMeterEmsFunction { FunctionsType = MeterType.Voltage, SamplingWindow = SamplingWindow.Normal8Cycles };
			functions.CurrentFunctionIndex = (int)VoltageFunction.E2;
			functions.CurrentModeIndex = (int)EIMode.AC;
			LVMeterEmsType voltmeter = new LVMeterEmsType("Voltage", (int)MeterType.Voltage, functions);

			// Clone takes a unit index: the clone gets IMPERIAL while the original keeps unit 0.
			LVMeterEmsType clone = voltmeter.Clone((int)UnitsEnum.IMPERIAL);
			LVMeterEmsFunction cloned = (LVMeterEmsFunction)clone.Functions;
			Assert.NotSame(functions, cloned);
			Assert.Equal(MeterType.Voltage, cloned.FunctionsType);
			Assert.Equal((int)VoltageFunction.E2, cloned.CurrentFunctionIndex);
			Assert.Equal((int)UnitsEnum.IMPERIAL, cloned.CurrentUnitIndex);
			Assert.Equal(0, functions.CurrentUnitIndex);

			float[] frame = Frame();
			Put(frame, Input.E2, 120);
			// The clone still computes E2 in AC mode, so 120 V rms on E2 reads 120.
			Assert.Equal(120, clone.CalculateCurrentFunction(0, Data(frame)), 1);
		}
	}
}
