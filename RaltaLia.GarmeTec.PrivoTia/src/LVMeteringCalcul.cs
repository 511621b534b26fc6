namespace RaltaLia.GarmeTec.PrivoTia
{
    using System;

    /// <summary>
    /// <p>
    /// Metering functions calculation helper class.
    /// </p>
    /// <p>
    /// This class is used to perform all the metering calculations to retrieve the data sent to the data acquisition
    /// hardware. This calculation can be done using a direct access to the data retrived from the hardware as well as
    /// the one that has been duplicated and send over Ethernet to a computer running the EmsServer component.
    /// Depending on the <see cref="SamplingWindow"/> speicifed, this class performs "normal" or "extended" calculation
    /// on the data.
    /// </p>
    /// <p>
    /// With the exception of some abstract calculation, most of the functions of this class are specialized and you have
    /// to instanciate this class or one of its subclasses as is appropriate for your situation.
    /// </p>
    /// </summary>
    public class LVMeteringCalcul
    {   
        private BraviBexGlobal.SamplingWindow samplingWindow;

        public LVMeteringCalcul(BraviBexGlobal.SamplingWindow sw)
        {
            samplingWindow = sw;
        }

        #region Properties
        public BraviBexGlobal.SamplingWindow SamplingWindow
        {
            get { return samplingWindow; }
            set { samplingWindow = value; }
        }
        #endregion

        /// <summary>
        /// Calculate the AC, DC or THD meter functions.
        /// </summary>
        /// <param name="mode">AC, DC or THD function to calculate.</param>
        /// <param name="data">Data to use in the calculation.</param>
        /// <returns>The result of the calculation.</returns>
        public double CalculEI(BraviBexGlobal.EIMode mode, float[] data)
        {
            if (samplingWindow != BraviBexGlobal.SamplingWindow.WindowExtended)
            {
                return CalculEINormal(mode, data);
            }
            else
            {
                return CalculEIExtended(mode, data);
            }
        }
        /// <summary>
        /// Calculate the P, N and Z meter functions.
        /// </summary>
        /// <param name="mode">P, N or Z function to calculate.</param>
        /// <param name="data1">First data - voltage - to use in the calculation.</param>
        /// <param name="data2">Second data - current - to use in the calculation.</param>
        /// <param name="data3">Third data - current - to use in the calculation.</param>
        /// <returns>The result of the calculation.</returns>
        public double CalculPNZ(BraviBexGlobal.PNZMode mode, float[] data1, float[] data2, float[] data3)
        {
            /* averaging all values calculated */
            int i = 0;
            int i1 = 0, i1b = 0;
            int i2 = 0, i2b = 0;
            int j = 0;
            int nb_periodes = 0;
            double ratio = 0;
            double ratioB = 0;
            double result = 0;
            double result1 = 0;
            double result2 = 0;
            double result3 = 0;
            double resultP = 0, resultN = 0, resultZ = 0;

            // periodes calculation
            LVInstrumentsCalcul IC = new LVInstrumentsCalcul(data1);
            SetParameters(ref IC, data1);
            if (IC.NbPeriods <= 0)
            {
                return 0;
            }

            // Imaginary voltages due to 120° delays between the phase and applications of Fortescue method in equations.
                        
            nb_periodes = IC.LastIndex - IC.StartIndex;
            for (i = IC.StartIndex; i < IC.LastIndex; i++)
            {
                i1 = i;
                i1b = ((i - IC.StartIndex + nb_periodes / IC.NbPeriods / 3) % nb_periodes) + IC.StartIndex;
                i2 = ((i - IC.StartIndex + nb_periodes / IC.NbPeriods / 3 + 1) % nb_periodes) + IC.StartIndex;
                ratio = (nb_periodes / (double)IC.NbPeriods / 3) - (nb_periodes / IC.NbPeriods / 3);

                j = (i - IC.StartIndex + 2*nb_periodes / IC.NbPeriods / 3) % nb_periodes + IC.StartIndex;
                i2b = ((i - IC.StartIndex + 2 * nb_periodes / IC.NbPeriods / 3 + 1) % nb_periodes) + IC.StartIndex;
                ratioB = (2 * nb_periodes / (double)IC.NbPeriods / 3) - (2 * nb_periodes / IC.NbPeriods / 3);

                result1 += System.Math.Pow(data1[i1] + ((1 - ratio) * data2[i1b]) + (ratio * data2[i2]) + ((1 - ratioB) * data3[j]) + (ratioB * data3[i2b]), 2);
                result2 += System.Math.Pow(data1[i1] + ((1 - ratioB) * data2[j]) + (ratioB * data2[i2b]) + ((1 - ratio) * data3[i1b]) + (ratio * data3[i2]), 2);
                result3 += System.Math.Pow(data1[i1] + data2[i1] + data3[i1], 2);
            }
            resultP = (Math.Sqrt(result1 / nb_periodes)) / 3;
            resultN = (Math.Sqrt(result2 / nb_periodes)) / 3;
            resultZ = (Math.Sqrt(result3 / nb_periodes)) / 3;

            switch (mode)
            {
                case BraviBexGlobal.PNZMode.P:
                    result = resultP;
                    break;
                case BraviBexGlobal.PNZMode.N:
                    result = resultN;
                    break;
                case BraviBexGlobal.PNZMode.Z:
                    result = resultZ;
                    break;
                default:
                    result = 0;
                    break;
            }
            return result;
        }
        /// <summary>
        /// Calculate the P, Q, or S meter functions.
        /// </summary>
        /// <param name="mode">P, Q or S function to calculate.</param>
        /// <param name="dataE">Voltage data to use in the calculation.</param>
        /// <param name="dataI">Current data to use in the calculation.</param>
        /// <returns>The result of the calculation.</returns>
        public double CalculPQS(BraviBexGlobal.PQSMode mode, float[] dataE, float[] dataI)
        {
            return CalculPQSExtended(mode, dataE, dataI);
        }
        /// <summary>
        /// Calculate the P, Q, or S meter functions in a 3-phase configuration.
        /// </summary>
        /// <param name="mode">P, Q or S function to calculate.</param>
        /// <param name="dataE">Voltage data to use in the calculation.</param>
        /// <param name="dataI">Current data to use in the calculation.</param>
        /// <returns>The result of the calculation.</returns>
        public double CalculPQS3P(BraviBexGlobal.PQSMode mode, float[] dataE, float[] dataI)
        {
            int n;
            int m1, m2, m;
            int StartIndex, LastIndex;
            int nb_periodes;
            int tempIndex;
            double result = 0;
            double ratio;
            float[] tempE;
            float[] tempI;

            LVInstrumentsCalcul IC1 = new LVInstrumentsCalcul(dataE);
            LVInstrumentsCalcul IC2 = new LVInstrumentsCalcul(dataI);

            SetParameters(ref IC1, dataE);
            SetParameters(ref IC2, dataI);

            if (IC1.NbPeriods < IC2.NbPeriods)
            {
                StartIndex = IC1.StartIndex;
                LastIndex = IC1.LastIndex;
                nb_periodes = IC1.NbPeriods;
            }
            else
            {
                StartIndex = IC2.StartIndex;
                LastIndex = IC2.LastIndex;
                nb_periodes = IC2.NbPeriods;
            }

            // configuring size of 3-phase table
            tempIndex = LastIndex - StartIndex;
            tempE = new float[tempIndex];
            tempI = new float[tempIndex];
            if (nb_periodes <= 0) { nb_periodes = 1; }
            m1 = tempIndex / nb_periodes / 12;
            ratio = ((tempIndex / (double)nb_periodes) / 12) - (tempIndex / nb_periodes / 12);

            // configuring tables
            for (n = StartIndex; n < LastIndex; n++)
            {
                tempE[n - StartIndex] = dataE[n];
                m = (((n - StartIndex + m1) % tempIndex) + StartIndex);
                m2 = (((n - StartIndex + m1+1) % tempIndex) + StartIndex);
                tempI[n - StartIndex] = (float)(((1 - ratio) * dataI[m]) + (ratio * dataI[m2]));                
            }

            // calculating Q, P or S for 3 phase calculations
            result = CalculPQS(mode, tempE, tempI) * BraviBexGlobal.RAD3;

            return result;
        }
        /// <summary>
        /// Calculate the Pm, Torque or Speed meter functions.
        /// </summary>
        /// <param name="mode">Pm, Torque or Speed function to calculate.</param>
        /// <param name="dataT">Torque or Pm data to use in the calculation.</param>
        /// <param name="dataN">Speed data to use in the calculation.</param>
        /// <returns>The result of the calculation.</returns>
        public double CalculPm(BraviBexGlobal.PmMode mode, BraviBexGlobal.UnitsEnum units, float[] dataT, float[] dataN)
        {
            double result = 0;
            double speed = 0;

            LVInstrumentsCalcul IC = new LVInstrumentsCalcul(dataN);
            double torque = CalculTorque(mode, units, dataT, dataN);

            // Calculate Speed
            SetParameters(ref IC, dataN);
            speed = IC.CalculDC();

            result = (float)(torque * speed / 60 * 2 * Math.PI); // (1 / 60 * 2 * Pi) = 0.1047197

            // Units conversion
            switch (units)
            {
                case BraviBexGlobal.UnitsEnum.SI_PM_HP:
                    result /= BraviBexGlobal.HP_FACT;
                    break;
                case BraviBexGlobal.UnitsEnum.IMPERIAL_PM_W:
                    result /= 8.8507438600;
                    break;
                case BraviBexGlobal.UnitsEnum.IMPERIAL:
                    result /= 6599.999681488000;
                    break;
                case BraviBexGlobal.UnitsEnum.SI:
                default: // Only PM can have multiple units
                    break;
            }
            return result;
        }
        /// <summary>
        /// Calculate the R, X or Z meter functions.
        /// </summary>
        /// <param name="model">Serie or parallele model.</param>
        /// <param name="mode">R, X or Z function to calculate.</param>
        /// <param name="dataE">Voltage data to use in the calculation.</param>
        /// <param name="dataI">Current data to use in the calculation.</param>
        /// <returns>The result of the calculation.</returns>
        public double CalculRXZ(BraviBexGlobal.RXZModel model, BraviBexGlobal.RXZMode mode, float[] dataE, float[] dataI)
        {
            if (samplingWindow != BraviBexGlobal.SamplingWindow.WindowExtended)
            {
                return CalculRXZNormal(model, mode, dataE, dataI);
            }
            else
            {
                return CalculRXZExtended(model, mode, dataE, dataI);
            }
        }
        /// <summary>
        /// Calculate the resistance when voltage, current and power data are available.
        /// </summary>
        /// <param name="dataE">Voltage data to use in the calculation.</param>
        /// <param name="dataI">Current data to use in the calculation.</param>
        /// <returns>The result of the calculation.</returns>
        public double CalculR(float[] dataE, float[] dataI)
        {
            double result = 0;
            double dc_val1 = 0;
            double dc_val2 = 0;
            dc_val1 = CalculEI(BraviBexGlobal.EIMode.DC, dataE);
            dc_val2 = CalculEI(BraviBexGlobal.EIMode.DC, dataI);
            if (dc_val2 == 0) //Avoid zero division
            {
                return BraviBexGlobal.RXZ_MAX;
            }
            result = Math.Abs(dc_val1 / dc_val2);
            return result;
        }
        /// <summary>
        /// Calculate the the power factor when voltage, current and power data are available.
        /// </summary>
        /// <param name="mode">Type of power calculation: True, Disp or Dist.</param>
        /// <param name="dataE">Voltage data to use in the calculation.</param>
        /// <param name="dataI">Current data to use in the calculation.</param>
        /// <returns>The result of the calculation.</returns>
        public double CalculPowerFactor(BraviBexGlobal.PFMode mode, float[] dataE, float[] dataI)
        {
            double result = 0;
            double p = 0;
            double power_q = 0;
            double s = 0;
            double phase_e = 0;
            double phase_i = 0;

            switch (mode)
            {
                case BraviBexGlobal.PFMode.True: // PF = P/S
                    p = CalculPQS(BraviBexGlobal.PQSMode.P, dataE, dataI);
                    power_q = CalculPQS(BraviBexGlobal.PQSMode.Q, dataE, dataI);
                    s = CalculPQS(BraviBexGlobal.PQSMode.S, dataE, dataI);
                    if (s == 0) //Avoid zero division
                    {
                        return 0;
                    }
                    result = Math.Abs(p / s);
                    break;
                case BraviBexGlobal.PFMode.Disp: // PF = cosPhi ( Phase E - Phase I )
                    CalculACHarm(BraviBexGlobal.EIMode.MODE_AC_1, dataE, ref phase_e);
                    CalculACHarm(BraviBexGlobal.EIMode.MODE_AC_1, dataI, ref phase_i);
                    result = Math.Abs(Math.Cos(phase_e - phase_i));
                    break;
                case BraviBexGlobal.PFMode.Dist: // PF = S fundamental / S total
                    power_q = CalculPQSNormal(BraviBexGlobal.PQSMode.S, dataE, dataI);
                    s = CalculPQSExtended(BraviBexGlobal.PQSMode.S, dataE, dataI);
                    if (s == 0) //Avoid zero division
                    {
                        return 0;
                    }
                    result = Math.Abs(power_q / s);
                    break;
                default:
                    result = 0;
                    break;
            }
            return result;
        }
        /// <summary>
        /// Calculate the the power factor in a 3-phase configuration.
        /// </summary>
        /// <param name="mode">Type of power calculation: True, Disp or Dist.</param>
        /// <param name="dataE">Voltage data to use in the calculation.</param>
        /// <param name="dataI">Current data to use in the calculation.</param>
        /// <returns>The result of the calculation.</returns>
        public double CalculPowerFactor3P(BraviBexGlobal.PFMode mode, float[] dataE, float[] dataI)
        {
            double result = 0;
            double p = 0; 
            double power_q = 0;
            double s = 0;
            double phase_e = 0;
            double phase_i = 0;
            
            switch (mode)
            {               
                case BraviBexGlobal.PFMode.True: // PF = P/S
                    p = CalculPQS3P(BraviBexGlobal.PQSMode.P, dataE, dataI);
                    power_q = CalculPQS3P(BraviBexGlobal.PQSMode.Q, dataE, dataI);
                    s = CalculPQS3P(BraviBexGlobal.PQSMode.S, dataE, dataI);
                    if (s == 0) //Avoid zero division
                    {
                        return 0;
                    }
                    result = Math.Abs(p / s);
                    break;
                case BraviBexGlobal.PFMode.Disp: // PF = cosPhi ( Phase E - Phase I )
                    CalculACHarm(BraviBexGlobal.EIMode.MODE_AC_1, dataE, ref phase_e);
                    CalculACHarm(BraviBexGlobal.EIMode.MODE_AC_1, dataI, ref phase_i);
                    result = Math.Abs(Math.Cos(phase_e - phase_i + Math.PI/6));
                    break;
                case BraviBexGlobal.PFMode.Dist: // PF = S fundamental / S total
                    power_q = CalculPQSNormal(BraviBexGlobal.PQSMode.S, dataE, dataI);
                    s = CalculPQSExtended(BraviBexGlobal.PQSMode.S, dataE, dataI);
                    if (s == 0) //Avoid zero division
                    {
                        return 0;
                    }
                    result = Math.Abs(power_q / s);
                    break;
                default:
                    result = 0;
                    break;
            }
            return result;
        }
        /// <summary>       
        /// Calculate a torque meter.
        /// </summary>
        /// <param name="mode">Measurement without correction, or corrected measurement</param>
        /// <param name="dataT">Torque data.</param>
        /// <param name="dataN">Speed data.</param>
        /// <returns>The result of the calculation.</returns>
        public double CalculTorque(BraviBexGlobal.PmMode mode, BraviBexGlobal.UnitsEnum units, float[] dataT, float[] dataN)
        {
            double result = 0;
            double sign = 0;
            double abs_val = 0;
            double val_torque = 0;
            double dcOffset = 0;

            switch (mode)
            {
                case BraviBexGlobal.PmMode.NC: // Torque measurement uncorrected
                    LVInstrumentsCalcul IC1 = new LVInstrumentsCalcul(dataT);
                    SetParameters(ref IC1, dataT);
                    result = IC1.CalculDC();
                    break;
                case BraviBexGlobal.PmMode.C: // Tarage dependent on the speed
                    // Speed Determination
                    LVInstrumentsCalcul IC2 = new LVInstrumentsCalcul(dataN);
                    SetParameters(ref IC2, dataN);
                    double speed = IC2.CalculDC();

                    // Torque Measurement
                    sign = ((speed >= 0) ? 1 : -1); //+1 if speed is positive, -1 otherwise
                    abs_val = Math.Abs(speed);
                    SetParameters(ref IC2, dataT);
                    IC2.Points = dataT;
                    val_torque = IC2.CalculDC();

                    if (abs_val > 100.0) //N > 100 rpm
                    {
                        dcOffset = (float)((7.900119E-12 * Math.Pow(abs_val, 3)) - (5.289178E-08 * Math.Pow(abs_val, 2)) + (0.0001514661 * abs_val) + 1.855867E-01);

                        // Units conversion
                        switch (units)
                        {
                            case BraviBexGlobal.UnitsEnum.IMPERIAL_PM_W:
                            case BraviBexGlobal.UnitsEnum.IMPERIAL:
                                dcOffset *= 8.8507438600;
                                break;
                            default:
                                break;
                        }
                        result = val_torque + (dcOffset * sign);
                    }
                    else
                        result = val_torque;
                    break;
                default:
                    result = 0;
                    break;
            }
            return result;
        }
        /// <summary>
        /// Calculate the Phase between two data signals.
        /// </summary>
        /// <param name="data1">First data to use in the calculation.</param>
        /// <param name="data2">Second data to use in the calculation.</param>
        /// <returns>The result of the calculation.</returns>
        public double CalculPhase(float[] data1, float[] data2)
        {
            if (samplingWindow != BraviBexGlobal.SamplingWindow.WindowExtended)
            {
                return CalculPhaseNormal(data1, data2);
            }
            else
            {
                return CalculPhaseExtended(data1, data2);
            }
        }

        #region // Protected Methods

        protected virtual double CalculPhaseNormal(float[] data1, float[] data2)
        {
            double result = 0;
            double phase1 = 0;
            double phase2 = 0;

            CalculACHarm(BraviBexGlobal.EIMode.MODE_AC_1, data1, ref phase1);
            CalculACHarm(BraviBexGlobal.EIMode.MODE_AC_1, data2, ref phase2);
            result = (phase1 - phase2) * 180 / Math.PI;

            if (result < -180)
            {
                result += 360;
            }
            else if (result > 180)
            {
                result -= 360;
            }
            return result;
        }

        protected virtual double CalculPhaseExtended(float[] data1, float[] data2)
        {
            LVInstrumentsCalcul IC1 = new LVInstrumentsCalcul(data1);
            LVInstrumentsCalcul IC2 = new LVInstrumentsCalcul(data2);
            double lengthPeriod = 0;
            double phase1 = 0;
            double phase2 = 0;
            double result = 0;

            SetParameters(ref IC1, data1);
            SetParameters(ref IC2, data2);

            if (IC1.NbPeriods < IC2.NbPeriods)
            {
                lengthPeriod = IC1.GetLengthPeriod();
            }
            else
            {
                lengthPeriod = IC2.GetLengthPeriod();
            }
            phase1 = IC1.CalculPhase(lengthPeriod);
            phase2 = IC2.CalculPhase(lengthPeriod);
            result = (lengthPeriod != 0) ? (phase2 - phase1) * 360 : 0;
            if (result < -180)
            {
                result += 360;
            }
            else if (result > 180)
            {
                result -= 360;
            }
            return result;
        }

        protected void SetParameters(ref LVInstrumentsCalcul IC, float[] data)
        {
            switch (samplingWindow)
            {
                case BraviBexGlobal.SamplingWindow.Normal8Cycles:
                    IC.StartIndex = 0;
                    IC.LastIndex = data.Length;
                    IC.NbPeriods = 8;
                    break;
                case BraviBexGlobal.SamplingWindow.Normal2Cycles:
                    IC.StartIndex = 0;
                    IC.LastIndex = data.Length;
                    IC.NbPeriods = 2;
                    break;
                default: /* Extended */
                    IC.Points = data;
                    IC.CalculParameter();
                    break;
            }
        }

        /// <summary>
        /// Calculate a single harmonic of the input data.
        /// </summary>
        /// <param name="harmNo">Harmonic to calculate.</param>
        /// <param name="data">Data to use for calculation.</param>
        /// <param name="apdPhase">[OUT] Phases for each harmonic.</param>
        /// <returns></returns>
        protected double CalculACHarm(BraviBexGlobal.EIMode harmNo, float[] data, ref double apdPhase)
        {
            int i;
            int k = (int)harmNo - 2 + 1;
            float[] FFTDATA = new float[(2 * data.Length) + 1];
            double amplitude;
            int iTmp;

            LVInstrumentsCalcul IC = new LVInstrumentsCalcul(data);

            for (i = 0; i < data.Length; i++)
            {
                FFTDATA[(2 * i) + 1] = data[i];
                FFTDATA[(2 * i) + 2] = 0.0f;
            }
            LVInstrumentsCalcul.CalculFFT(ref FFTDATA, (ulong)data.Length, 1);

            if (samplingWindow == BraviBexGlobal.SamplingWindow.Normal2Cycles)
            {
                iTmp = 1;
            }
            else if (samplingWindow == BraviBexGlobal.SamplingWindow.Normal8Cycles)
            {
                iTmp = 4;
            }
            else
            {
                throw new Exception("Metering error in CalculACHarm()");
            }

            if (((iTmp * k) < (data.Length / 2)))
            {
                amplitude = (float)Math.Abs(2.0 * Math.Sqrt(2.0) * FFTDATA[(iTmp * k) + 1] / data.Length);
                apdPhase = FFTDATA[data.Length + (iTmp * k) + 1];
            }
            else
            {
                amplitude = 0.0;
                apdPhase = 0.0;
            }
            return amplitude;
        }

        /// <summary>
        /// Calculate the AC measurement for the input data.
        /// </summary>
        /// <param name="data">Data to be used in the AC measurement calculation.</param>
        /// <returns>Value of the AC measurement.</returns>
        protected double CalculACFromFFT(float[] data)
        {
            int i;
            float[] FFTDATA = new float[(2*data.Length) + 1];
            double value = 0.0;
            double amplitude;
            int harmNo;

            LVInstrumentsCalcul IC = new LVInstrumentsCalcul(data);

            for (i = 0; i < data.Length; i++)
            {
                FFTDATA[(2 * i) + 1] = data[i];
                FFTDATA[(2 * i) + 2] = 0.0f;
            }
            LVInstrumentsCalcul.CalculFFT(ref FFTDATA, (ulong)data.Length, 1);

            if (samplingWindow == BraviBexGlobal.SamplingWindow.Normal2Cycles)
            {
                harmNo = 1;
            }
            else if (samplingWindow == BraviBexGlobal.SamplingWindow.Normal8Cycles)
            {
                harmNo = 4;
            }
            else
            {
                throw new Exception("Metering error in CalculACFromFFT()");
            }

            for (i = 1; ((harmNo * i) < (data.Length / 4)); i++)
            {
                amplitude = (float)Math.Abs(2.0 * Math.Sqrt(2.0) * FFTDATA[(harmNo * i) + 1] / data.Length);
                value += amplitude * amplitude;
            }

            value = Math.Sqrt(value);
            return value;
        }
        #endregion
        #region // Private Functions

        private double CalculEINormal(BraviBexGlobal.EIMode mode, float[] data)
        {
            LVInstrumentsCalcul IC = new LVInstrumentsCalcul(data);

            double ACValue = 0.0, DCValue = 0.0, r_value = 0.0, crest_factor = 0.0;
            double result = 0.0, val_dc = 0, val_h1 = 0;
            double dummy = 0;

            SetParameters(ref IC, data);
            switch (mode)
            {
                case BraviBexGlobal.EIMode.AC:
                    result = IC.CalculRMSTotal();
                    break;
                case BraviBexGlobal.EIMode.DC:
                    result = IC.CalculDC();
                    break;
                case BraviBexGlobal.EIMode.MODE_AC_1:
                case BraviBexGlobal.EIMode.MODE_AC_2:
                case BraviBexGlobal.EIMode.MODE_AC_3:
                case BraviBexGlobal.EIMode.MODE_AC_4:
                case BraviBexGlobal.EIMode.MODE_AC_5:
                case BraviBexGlobal.EIMode.MODE_AC_6:
                case BraviBexGlobal.EIMode.MODE_AC_7:
                case BraviBexGlobal.EIMode.MODE_AC_8:
                case BraviBexGlobal.EIMode.MODE_AC_9:
                case BraviBexGlobal.EIMode.MODE_AC_10:
                case BraviBexGlobal.EIMode.MODE_AC_11:
                case BraviBexGlobal.EIMode.MODE_AC_12:
                case BraviBexGlobal.EIMode.MODE_AC_13:
                case BraviBexGlobal.EIMode.MODE_AC_14:
                case BraviBexGlobal.EIMode.MODE_AC_15:
                    result = CalculACHarm(mode, data, ref dummy);
                    break;
                case BraviBexGlobal.EIMode.MODE_AC_H:
                    ACValue = CalculACFromFFT(data);
                    DCValue = IC.CalculDC();
                    val_h1 = CalculACHarm(BraviBexGlobal.EIMode.MODE_AC_1, data, ref dummy);
                    r_value = (ACValue * ACValue) - (val_h1 * val_h1);

                    if (r_value < 0.0)
                    {
                        result = 0;
                    }
                    else
                    {
                        result = Math.Sqrt(r_value);
                    }
                    break;
                case BraviBexGlobal.EIMode.MODE_AC_THD:
                    ACValue = CalculACFromFFT(data);
                    DCValue = IC.CalculDC();
                    val_h1 = CalculACHarm(BraviBexGlobal.EIMode.MODE_AC_1, data, ref dummy);
                    r_value = (ACValue * ACValue) - (val_h1 * val_h1);

                    r_value = (r_value < 0.0) ? 0.0 : Math.Sqrt(r_value);

                    if (ACValue != 0.0)
                    {
                        result = (r_value / ACValue) * 100.0;
                    }
                    else
                    {
                        result = 0;
                    }
                    break;
                case BraviBexGlobal.EIMode.MODE_AC_THD1:
                    ACValue = CalculACFromFFT(data);
                    DCValue = IC.CalculDC();
                    val_h1 = CalculACHarm(BraviBexGlobal.EIMode.MODE_AC_1, data, ref dummy);
                    r_value = (ACValue * ACValue) - (val_h1 * val_h1);

                    r_value = (r_value < 0.0) ? 0.0 : Math.Sqrt(r_value);

                    if (val_h1 != 0.0)
                    {
                        result = (r_value / val_h1) * 100.0;
                    }
                    else
                    {
                        result = 0;
                    }
                    break;                
                case BraviBexGlobal.EIMode.CF:
                    crest_factor = IC.CalculCrete();
                    ACValue = IC.CalculRMSTotal();
                    if (ACValue != 0)
                    {
                        result = crest_factor / ACValue;
                    }
                    else // division by zero
                    {
                        result = 0;
                    }
                    break;
                default:
                    result = 0.0;
                    break;
            }

            return result;
        }

        private double CalculEIExtended(BraviBexGlobal.EIMode mode, float[] data)
        {
            LVInstrumentsCalcul IC = new LVInstrumentsCalcul(data);
            double result = 0.0;
            double crest_factor = 0;
            double ACValue = 0;

            SetParameters(ref IC, data);
            switch (mode)
            {
                case BraviBexGlobal.EIMode.AC:
                    result = IC.CalculRMS();
                    break;
                case BraviBexGlobal.EIMode.DC:
                    result = IC.CalculDC();
                    break;
                case BraviBexGlobal.EIMode.CF:
                    crest_factor = IC.CalculCrete();
                    ACValue = IC.CalculRMS();
                    if (ACValue != 0) // division by zero
                    {
                        result = crest_factor / ACValue;
                    }
                    else
                    {
                        result = 0;
                    }
                    break;
                default:
                    result = 0.0;
                    break;
            }

            return result;
        }

        private double CalculPQSNormal(BraviBexGlobal.PQSMode mode, float[] dataE, float[] dataI)
        {
            double P, Q, S;
            double phase_e = 0, phase_i = 0;
            double amplitude_e, amplitude_i;

            amplitude_e = CalculACHarm(BraviBexGlobal.EIMode.MODE_AC_1, dataE, ref phase_e);
            amplitude_i = CalculACHarm(BraviBexGlobal.EIMode.MODE_AC_1, dataI, ref phase_i);
            switch (mode)
            {
                case BraviBexGlobal.PQSMode.P:
                    P = amplitude_e * amplitude_i * Math.Cos(phase_i - phase_e);
                    return P;
                case BraviBexGlobal.PQSMode.Q:
                    Q = amplitude_e * amplitude_i * Math.Sin(phase_i - phase_e);
                    return Q;
                case BraviBexGlobal.PQSMode.S:
                    S = amplitude_e * amplitude_i;
                    return S;
                default:
                    return 0;
            }
        }

        private double CalculPQSExtended(BraviBexGlobal.PQSMode mode, float[] dataE, float[] dataI)
        {
            int n;
            int m1, m2, m;
            int StartIndex, LastIndex;
            int nb_periodes;
            int tempIndex;
            double P = 0, Q = 0, S = 0;
            double ratio;

            LVInstrumentsCalcul IC1 = new LVInstrumentsCalcul(dataE);
            LVInstrumentsCalcul IC2 = new LVInstrumentsCalcul(dataI);

            SetParameters(ref IC1, dataE);
            SetParameters(ref IC2, dataI);

            if (IC1.NbPeriods < IC2.NbPeriods)
            {
                StartIndex = IC1.StartIndex;
                LastIndex = IC1.LastIndex;
                nb_periodes = IC1.NbPeriods;
            }
            else
            {
                StartIndex = IC2.StartIndex;
                LastIndex = IC2.LastIndex;
                nb_periodes = IC2.NbPeriods;
            }
            tempIndex = LastIndex - StartIndex;

            switch (mode)
            {
                case BraviBexGlobal.PQSMode.P: // P
                    P = 0.0;

                    for (n = StartIndex; n < LastIndex; n++)
                    {
                        P += dataE[n] * dataI[n];
                    }
                    P /= LastIndex - StartIndex;
                    return P;

                case BraviBexGlobal.PQSMode.Q: // Q
                    if (nb_periodes > 0)
                    {
                        m1 = tempIndex / nb_periodes / 4;
                        ratio = (tempIndex / (double)nb_periodes / 4) - (tempIndex / nb_periodes / 4);
                    }
                    else
                    {
                        m1 = 0;
                        ratio = 0;
                    }
                    Q = 0;
                    for (n = StartIndex; n < LastIndex; n++)
                    {
                        m = (((n - StartIndex + m1) % tempIndex) + StartIndex);
                        m2 = (((n - StartIndex + m1 + 1) % tempIndex) + StartIndex);
                        Q += dataE[n] * (float)(((1 - ratio) * dataI[m]) + (ratio * dataI[m2]));
                    }
                    Q /= tempIndex;
                    return Q;

                case BraviBexGlobal.PQSMode.S: // S
                    {
                        double ACValue = CalculEIExtended(BraviBexGlobal.EIMode.AC, dataE);
                        double ACValue2 = CalculEIExtended(BraviBexGlobal.EIMode.AC, dataI);
                        S = ACValue * ACValue2;
                        return S;
                    }
                default:
                    return 0;
            }
        }

        private double CalculRXZNormal(BraviBexGlobal.RXZModel model, BraviBexGlobal.RXZMode mode, float[] dataE, float[] dataI)
        {
            double phase_e = 0, phase_i = 0, val_e, val_i, delta_phase, result1;

            LVInstrumentsCalcul IC = new LVInstrumentsCalcul(dataE);
            SetParameters(ref IC, dataE);
            val_e = CalculACHarm(BraviBexGlobal.EIMode.MODE_AC_1, dataE, ref phase_e);
            IC = new LVInstrumentsCalcul(dataI);
            SetParameters(ref IC, dataI);
            val_i = CalculACHarm(BraviBexGlobal.EIMode.MODE_AC_1, dataI, ref phase_i);

            delta_phase = GetPhaseAccordingToConnection(phase_e, phase_i);

            if (model == BraviBexGlobal.RXZModel.Serial)
            {
                switch (mode)
                {
                    case BraviBexGlobal.RXZMode.R:
                        if (val_i == 0) //Avoid zero division
                        {
                            return BraviBexGlobal.RXZ_MAX;
                        }
                        result1 = val_e / val_i * Math.Cos(delta_phase);
                        break;
                    case BraviBexGlobal.RXZMode.X:
                        if (val_i == 0) //Avoid zero division
                        {
                            return BraviBexGlobal.RXZ_MAX;
                        }
                        result1 = val_e / val_i * Math.Sin(delta_phase);
                        break;
                    case BraviBexGlobal.RXZMode.Z:
                        if (val_i == 0) //Avoid zero division
                        {
                            return BraviBexGlobal.RXZ_MAX;
                        }
                        result1 = val_e / val_i;
                        break;
                    default:
                        result1 = 0;
                        break;
                }
            }
            else
            {
                // parallele;
                double result2 = 0;
                switch (mode)
                {
                    case BraviBexGlobal.RXZMode.R:
                        result2 = (val_i * Math.Cos(delta_phase));
                        if (result2 == 0.0)
                        {
                            return BraviBexGlobal.RXZ_MAX;
                        }
                        result1 = val_e / result2;
                        break;
                    case BraviBexGlobal.RXZMode.X:
                        result2 = (val_i * Math.Sin(delta_phase));
                        if (result2 == 0.0)
                        {
                            return BraviBexGlobal.RXZ_MAX;
                        }
                        result1 = val_e / result2;
                        break;
                    case BraviBexGlobal.RXZMode.Z:
                        if (val_i == 0.0) // Avoid zero division
                        {
                            return BraviBexGlobal.RXZ_MAX;
                        }
                        result1 = val_e / val_i;
                        break;
                    default:
                        result1 = 0;
                        break;
                }
            }
            return result1;
        }

        private double CalculRXZExtended(BraviBexGlobal.RXZModel model, BraviBexGlobal.RXZMode mode, float[] dataE, float[] dataI)
        {
            LVInstrumentsCalcul IC1 = new LVInstrumentsCalcul(dataE);
            SetParameters(ref IC1, dataE);
            double val_e = IC1.CalculRMS();
            LVInstrumentsCalcul IC2 = new LVInstrumentsCalcul(dataI);
            SetParameters(ref IC2, dataI);
            double val_i = IC2.CalculRMS();
            double val_p = CalculPQSExtended(BraviBexGlobal.PQSMode.P, dataE, dataI);
            double val_q = CalculPQSExtended(BraviBexGlobal.PQSMode.Q, dataE, dataI);
            if (val_p < 0)
            {
                val_p = -val_p;
                val_q = -val_q;
            }

            if (model == BraviBexGlobal.RXZModel.Serial)
            {
                switch (mode)
                {
                    case BraviBexGlobal.RXZMode.R:
                        if (val_i == 0) //Avoid zero division
                        {
                            return BraviBexGlobal.RXZ_MAX;
                        }
                        return val_p / val_i / val_i;
                    case BraviBexGlobal.RXZMode.X:
                        if (val_i == 0) //Avoid zero division
                        {
                            return BraviBexGlobal.RXZ_MAX;
                        }
                        return val_q / val_i / val_i;
                    case BraviBexGlobal.RXZMode.Z:
                        if (val_i == 0) //Avoid zero division
                        {
                            return BraviBexGlobal.RXZ_MAX;
                        }
                        return val_e / val_i;
                }
            }
            else
            {
                // parallele;
                switch (mode)
                {
                    case BraviBexGlobal.RXZMode.R:
                        if (val_p == 0) //Avoid zero division
                        {
                            return BraviBexGlobal.RXZ_MAX;
                        }
                        return (val_e * val_e) / val_p;
                    case BraviBexGlobal.RXZMode.X:
                        if (val_q == 0) //Avoid zero division
                        {
                            return BraviBexGlobal.RXZ_MAX;
                        }
                        return (val_e * val_e) / val_q;
                    case BraviBexGlobal.RXZMode.Z:
                        if (val_i == 0) //Avoid zero division
                        {
                            return BraviBexGlobal.RXZ_MAX;
                        }
                        return val_e / val_i;
                }
            }
            return 0;
        }

        private double GetPhaseAccordingToConnection(double phaseE, double phaseI)
        {
            double difference = (phaseI - phaseE) % (Math.PI * 2);
            if ((difference < (Math.PI / 2) && difference > -(Math.PI / 2))
                || difference > (3 * Math.PI / 2) || difference < -(3 * Math.PI / 2))
            {
                return phaseI - phaseE;
            }

            return phaseI + Math.PI - phaseE;
        }


        #endregion
    }
}
