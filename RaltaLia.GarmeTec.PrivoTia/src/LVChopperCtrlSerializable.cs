#region Usings

using System;
using System.Drawing;
using System.Windows.Forms;
using RaltaLia.Instruments;
using RaltaLia.Settings;

#endregion

namespace RaltaLia.GarmeTec.PrivoTia
{
    /// <summary>
    /// Base form of ChopperCtrl
    /// </summary>
    [Serializable]
    public class LVChopperCtrlSerializable : IEmsSerializable
    {
        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public LVChopperCtrlSerializable()
        {
        }

        public bool Equals(LVChopperCtrlSerializable compare)
        {
            //Comparaison des données
            if (ChopperType != compare.ChopperType) return false;
            if (DCBus != compare.DCBus) return false;
            if (SwitchingFrequency != compare.SwitchingFrequency) return false;
            if (ReferenceInput != compare.ReferenceInput) return false;
            if (Rotation != compare.Rotation) return false;
            if (Reference != compare.Reference) return false;
            if (SpeedCommand != compare.SpeedCommand) return false;
            if (PulleyRatio != compare.PulleyRatio) return false;
            if (FrequencyControl != compare.FrequencyControl) return false;
            if (Frequency != compare.Frequency) return false;
            if (DutyCycle != compare.DutyCycle) return false;
            if (VoltageControl != compare.VoltageControl) return false;
            if (Voltage != compare.Voltage) return false;
            if (KneeVoltage != compare.KneeVoltage) return false;
            if (KneeFrequency != compare.KneeFrequency) return false;
            if (ModulationType != compare.ModulationType) return false;
            if (Kp != compare.Kp) return false;
            if (Ki != compare.Ki) return false;
            if (CurrentControlKp != compare.CurrentControlKp) return false;
            if (CurrentControlKi != compare.CurrentControlKi) return false;
            if (FeedbackRange != compare.FeedbackRange) return false;
            if (Feedback != compare.Feedback) return false;
            if (FeedbackMaxE4MaxHigh != compare.FeedbackMaxE4MaxHigh) return false;
            if (FeedbackMaxE4MaxLow != compare.FeedbackMaxE4MaxLow) return false;
            if (FeedbackMaxI4MaxHigh != compare.FeedbackMaxI4MaxHigh) return false;
            if (FeedbackMaxI4MaxLow != compare.FeedbackMaxI4MaxLow) return false;
            if (FeedbackMaxSpeed != compare.FeedbackMaxSpeed) return false;
            if (FeedbackMaxAI2 != compare.FeedbackMaxAI2) return false;
            if (FeedbackMaxE4LowI4Low != compare.FeedbackMaxE4LowI4Low) return false;
            if (FeedbackMaxE4HighI4Low != compare.FeedbackMaxE4HighI4Low) return false;
            if (FeedbackMaxE4LowI4High != compare.FeedbackMaxE4LowI4High) return false;
            if (FeedbackMaxE4HighI4High != compare.FeedbackMaxE4HighI4High) return false;
            if (CutOffFreq != compare.CutOffFreq) return false;
            if (CurrentLimit != compare.CurrentLimit) return false;
            if (AccRampChopper != compare.AccRampChopper) return false;
            if (DecRampChopper != compare.DecRampChopper) return false;
            if (AccRampChopper4Q != compare.AccRampChopper4Q) return false;
            if (DecRampChopper4Q != compare.DecRampChopper4Q) return false;
            if (AccRampInverter != compare.AccRampInverter) return false;
            if (DecRampInverter != compare.DecRampInverter) return false;
            if (AccRampFeedback != compare.AccRampFeedback) return false;
            if (DecRampFeedback != compare.DecRampFeedback) return false;
            if (Q1 != compare.Q1) return false;
            if (Q2 != compare.Q2) return false;
            if (Q3 != compare.Q3) return false;
            if (Q4 != compare.Q4) return false;
            if (Q5 != compare.Q5) return false;
            if (Q6 != compare.Q6) return false;
            if (StartStop != compare.StartStop) return false;
            if (WindowLocation != compare.WindowLocation) return false;
            if (WindowSize != compare.WindowSize) return false;
            if (DockRightPortion != compare.DockRightPortion) return false;
            if (Splitter != compare.Splitter) return false;
            if (Splitter8960 != compare.Splitter8960) return false;

            return true;
        }

        private Int32 chopperType;
        /// <summary>
        /// Type of chopper to simulate
        /// </summary>
        public Int32 ChopperType
        {
            get { return chopperType; }
            set { chopperType = value; }
        }

        private Int32 dCBus;
        /// <summary>
        /// DC Bus type
        /// </summary>
        public Int32 DCBus
        {
            get { return dCBus; }
            set { dCBus = value; }
        }

        private Int32 switchingFrequency;
        /// <summary>
        /// Chopper switching frequency
        /// </summary>
        public Int32 SwitchingFrequency
        {
            get { return switchingFrequency; }
            set { switchingFrequency = value; }
        }

        private Int32 referenceInput;
        /// <summary>
        /// Source of reference input
        /// </summary>
        public Int32 ReferenceInput
        {
            get { return referenceInput; }
            set { referenceInput = value; }
        }

        private Int32 rotation;
        /// <summary>
        /// Motor current polarity
        /// </summary>
        public Int32 Rotation
        {
            get { return rotation; }
            set { rotation = value; }
        }
        
        private Int32 reference;
        /// <summary>
        /// Chopper reference value percent
        /// </summary>
        public Int32 Reference
        {
            get { return reference; }
            set { reference = value; }
        }

        /// <summary>
        /// Speed command
        /// </summary>
        private Int32 speedCommand;
        public Int32 SpeedCommand
        {
            get { return speedCommand; }
            set { speedCommand = value; }
        }
        
        private Int32 pulleyRatio;
        /// <summary>
        /// Pulley ratio from prime mover to DC motor
        /// </summary>
        public Int32 PulleyRatio
        {
            get { return pulleyRatio; }
            set { pulleyRatio = value; }
        }

        private Int32 frequencyControl;
        /// <summary>
        /// Source of frequence command
        /// </summary>
        public Int32 FrequencyControl
       {
            get { return frequencyControl; }
           set { frequencyControl = value; }
       }

        private Single frequency;
        /// <summary>
        /// Inverter output frequency
        /// </summary>
        public Single Frequency
        {
            get { return frequency; }
            set { frequency = value; }
        }

        private Int32 dutyCycle;
        /// <summary>
        /// Duty cycle
        /// </summary>
        public Int32 DutyCycle
        {
            get { return dutyCycle; }
            set { dutyCycle = value; }
        }

        private Int32 voltageControl;
        /// <summary>
        /// Source of voltage command signal
        /// </summary>
        public Int32 VoltageControl
        {
            get { return voltageControl; }
            set { voltageControl = value; }
        }


        private Int32 voltage;
        /// <summary>
        /// Inverter output voltage percent
        /// </summary>
        public Int32 Voltage
        {
            get { return voltage; }
            set { voltage = value; }
        }

        private Int32 kneeVoltage;
        /// <summary>
        /// Inverter output knee voltage percent
        /// </summary>
        public Int32 KneeVoltage
        {
            get { return kneeVoltage; }
            set { kneeVoltage = value; }
        }

        private Single kneeFrequency;
        /// <summary>
        /// Inverter output knee frequence
        /// </summary>
        public Single KneeFrequency
        {
            get { return kneeFrequency; }
            set { kneeFrequency = value; }
        }

        private Int32 modulationType;
        /// <summary>
        /// Chopper modulation type
        /// </summary>
        public Int32 ModulationType
        {
            get { return modulationType; }
            set { modulationType = value; }
        }

        private Single kp;
        /// <summary>
        /// Voltage Control loop constant Kp
        /// </summary>
        public Single Kp
        {
            get { return kp; }
            set { kp = value; }
        }

        private Single ki;
        /// <summary>
        /// Voltage Control loop constant Ki
        /// </summary>
        public Single Ki
        {
            get { return ki; }
            set { ki = value; }
        }

        private Single currentControlKp;
        /// <summary>
        /// Current Control loop constant Kp
        /// </summary>
        public Single CurrentControlKp
        {
            get { return currentControlKp; }
            set { currentControlKp = value; }
        }

        private Single currentControlKi;
        /// <summary>
        /// Current Control loop constant Ki
        /// </summary>
        public Single CurrentControlKi
        {
            get { return currentControlKi; }
            set { currentControlKi = value; }
        }

        private Int32 feedbackRange;
        /// <summary>
        /// Feedback range
        /// </summary>
        public Int32 FeedbackRange
        {
            get { return feedbackRange; }
            set { feedbackRange = value; }
        }

        private Int32 feedback;
        /// <summary>
        /// Feedback
        /// </summary>
        public Int32 Feedback
        {
            get { return feedback; }
            set { feedback = value; }
        }

        private Single feedbackMaxE4MaxHigh;
        /// <summary>
        /// Inverter feedback loop level for E4 with max high current and range
        /// </summary>
        public Single FeedbackMaxE4MaxHigh
        {
            get { return feedbackMaxE4MaxHigh; }
            set { feedbackMaxE4MaxHigh = value; }
        }

        private Single feedbackMaxE4MaxLow;
        /// <summary>
        /// Inverter feedback loop level for E4 with max low current and range
        /// </summary>
        public Single FeedbackMaxE4MaxLow
        {
            get { return feedbackMaxE4MaxLow; }
            set { feedbackMaxE4MaxLow = value; }
        }

        private Single feedbackMaxI4MaxHigh;
        /// <summary>
        /// Inverter feedback loop level for I4 with max high current and range
        /// </summary>
        public Single FeedbackMaxI4MaxHigh
        {
            get { return feedbackMaxI4MaxHigh; }
            set { feedbackMaxI4MaxHigh = value; }
        }

        private Single feedbackMaxI4MaxLow;
        /// <summary>
        /// Inverter feedback loop level for I4 with max low current and range
        /// </summary>
        public Single FeedbackMaxI4MaxLow
        {
            get { return feedbackMaxI4MaxLow; }
            set { feedbackMaxI4MaxLow = value; }
        }

        private Single feedbackMaxSpeed;
        /// <summary>
        /// Inverter feedback loop level for speed
        /// </summary>
        public Single FeedbackMaxSpeed
        {
            get { return feedbackMaxSpeed; }
            set { feedbackMaxSpeed = value; }
        }

        private Single feedbackMaxAI2;
        /// <summary>
        /// Inverter feedback loop level for AI2
        /// </summary>
        public Single FeedbackMaxAI2
        {
            get { return feedbackMaxAI2; }
            set { feedbackMaxAI2 = value; }
        }

        private Single feedbackMaxE4LowI4Low;
        /// <summary>
        /// Inverter feedback loop level for E4 and I4 with Low E4 and low I4
        /// </summary>
        public Single FeedbackMaxE4LowI4Low
        {
            get { return feedbackMaxE4LowI4Low; }
            set { feedbackMaxE4LowI4Low = value; }
        }

        private Single feedbackMaxE4HighI4Low;
        /// <summary>
        /// Inverter feedback loop level for E4 and I4 with High E4 and low I4
        /// </summary>
        public Single FeedbackMaxE4HighI4Low
        {
            get { return feedbackMaxE4HighI4Low; }
            set { feedbackMaxE4HighI4Low = value; }
        }

        private Single feedbackMaxE4LowI4High;
        /// <summary>
        /// Inverter feedback loop level for E4 and I4 with Low E4 and high I4
        /// </summary>
        public Single FeedbackMaxE4LowI4High
        {
            get { return feedbackMaxE4LowI4High; }
            set { feedbackMaxE4LowI4High = value; }
        }

        private Single feedbackMaxE4HighI4High;
        /// <summary>
        /// Inverter feedback loop level for E4 and I4 with High E4 and high I4
        /// </summary>
        public Single FeedbackMaxE4HighI4High
        {
            get { return feedbackMaxE4HighI4High; }
            set { feedbackMaxE4HighI4High = value; }
        }

        private Int32 cutOffFreq;
        /// <summary>
        /// Filter cut off frequency
        /// </summary>
        public Int32 CutOffFreq
        {
            get { return cutOffFreq; }
            set { cutOffFreq = value; }
        }

        private Single currentLimit;
        /// <summary>
        /// Current limit
        /// </summary>
        public Single CurrentLimit
        {
            get { return currentLimit; }
            set { currentLimit = value; }
        }

        /// <summary>
        /// Frequency control acceleration ramp
        /// </summary>
        private Single accelerationRamp;
        public Single AccRampChopper
        {
            get { return accelerationRamp; }
            set { accelerationRamp = value; }
        }

        /// <summary>
        /// Frequency control deceleration ramp
        /// </summary>
        private Single decelerationRamp;
        public Single DecRampChopper
        {
            get { return decelerationRamp; }
            set { decelerationRamp = value; }
        }

        /// <summary>
        /// Frequency control acceleration ramp
        /// </summary>
        private Single accelerationRampChopper4Q;
        public Single AccRampChopper4Q
        {
            get { return accelerationRampChopper4Q; }
            set { accelerationRampChopper4Q = value; }
        }

        /// <summary>
        /// Frequency control deceleration ramp
        /// </summary>
        private Single decelerationRampChopper4Q;
        public Single DecRampChopper4Q
        {
            get { return decelerationRampChopper4Q; }
            set { decelerationRampChopper4Q = value; }
        }

        /// <summary>
        /// Frequency control acceleration ramp
        /// </summary>
        private Single accelerationRampInverter;
        public Single AccRampInverter
        {
            get { return accelerationRampInverter; }
            set { accelerationRampInverter = value; }
        }

        /// <summary>
        /// Frequency control deceleration ramp
        /// </summary>
        private Single decelerationRampInverter;
        public Single DecRampInverter
        {
            get { return decelerationRampInverter; }
            set { decelerationRampInverter = value; }
        }

        /// <summary>
        /// Frequency control acceleration ramp
        /// </summary>
        private Single accelerationRampFeedback;
        public Single AccRampFeedback
        {
            get { return accelerationRampFeedback; }
            set { accelerationRampFeedback = value; }
        }

        /// <summary>
        /// Frequency control deceleration ramp
        /// </summary>
        private Single decelerationRampFeedback;
        public Single DecRampFeedback
        {
            get { return decelerationRampFeedback; }
            set { decelerationRampFeedback = value; }
        }

        private Int32 q1;
        /// <summary>
        /// Inverter Q1 state
        /// </summary>
        public Int32 Q1
        {
            get { return q1; }
            set { q1 = value; }
        }

        private Int32 q2;
        /// <summary>
        /// Inverter Q2 state
        /// </summary>
        public Int32 Q2
        {
            get { return q2; }
            set { q2 = value; }
        }

        private Int32 q3;
        /// <summary>
        /// Inverter Q3 state
        /// </summary>
        public Int32 Q3
        {
            get { return q3; }
            set { q3 = value; }
        }

        private Int32 q4;
        /// <summary>
        /// Inverter Q4 state
        /// </summary>
        public Int32 Q4
        {
            get { return q4; }
            set { q4 = value; }
        }

        private Int32 q5;
        /// <summary>
        /// Inverter Q5 state
        /// </summary>
        public Int32 Q5
        {
            get { return q5; }
            set { q5 = value; }
        }

        private Int32 q6;
        /// <summary>
        /// Inverter Q6 state
        /// </summary>
        public Int32 Q6
        {
            get { return q6; }
            set { q6 = value; }
        }

        private Int32 startStop;
        /// <summary>
        /// Start/Stop
        /// </summary>
        public Int32 StartStop
        {
            get { return startStop; }
            set { startStop = value; }
        }

        private Point windowLocation;
        /// <summary>
        /// Window location
        /// </summary>
        public Point WindowLocation
        {
            get => windowLocation;
            set => windowLocation = value;
        }

        private Size windowSize = new Size(805, 619);
        /// <summary>
        /// Window size
        /// </summary>
        public Size WindowSize
        {
            get => windowSize;
            set => windowSize = value;
        }

        private FormWindowState windowState;
        /// <summary>
        /// Window state
        /// </summary>
        public FormWindowState WindowState
        {
            get => windowState;
            set => windowState = value;
        }

        private double dockRightPortion;
        /// <summary>
        /// Dock right portion
        /// </summary>
        public double DockRightPortion
        {
            get => dockRightPortion;
            set => dockRightPortion = value;
        }

        private double dockRightPortion8960;

        private int splitter;
        /// <summary>
        /// Splitter position
        /// </summary>
        public int Splitter
        {
            get => splitter;
            set => splitter = value;
        }

        private int splitter8960;
        /// <summary>
        /// Splitter position in 8960 mode
        /// </summary>
        public int Splitter8960
        {
            get => splitter8960;
            set => splitter8960 = value;
        }
    }

}
