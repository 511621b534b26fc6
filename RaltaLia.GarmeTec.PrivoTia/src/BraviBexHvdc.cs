using System;
using System.Windows.Forms;
using RaltaLia.Settings;
using RaltaLia.Settings.Serialization;

namespace RaltaLia.GarmeTec.PrivoTia
{
    /// <summary>
    /// BraviBexHvdc class
    /// </summary>
    public class BraviBexHvdc
    {
        #region Functions

        /// <summary>
        /// HVDC functions
        /// </summary>
        public enum FunctionType
        {
            /// <summary>
            /// Dual Thyristor Bridge
            /// </summary>
            [RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeDualThyristorBridge")]
            DualThyristorBridge,
            /// <summary>
            /// 1-Pole HVDC
            /// </summary>
            [RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeOnePoleHVDC")]
            OnePoleHVDC,
            /// <summary>
            /// 12-Pulse Converter
            /// </summary>
            [RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeTwelvePulseConverter")]
            TwelvePulseConverter,
        }

        #endregion

        #region Controls

        /// <summary>
        /// Q state
        /// </summary>
        public enum QState
        {
            /// <summary>
            /// Off
            /// </summary>
            [RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "QStateOff")]
            Off,
            /// <summary>
            /// On
            /// </summary>
            [RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "QStateOn")]
            On,
            /// <summary>
            /// Phase control
            /// </summary>
            [RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "QStatePhaseControl")]
            PhaseControl,
            /// <summary>
            /// Relay control
            /// </summary>
            [RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "QStateRelayControl")]
            RelayControl,
        }

        /// <summary>
        /// Arc cosine state
        /// </summary>
        public enum ArcCosineState
        {
            /// <summary>
            /// Off
            /// </summary>
            [RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ArcCosineOff")]
            Off,
            /// <summary>
            /// On
            /// </summary>
            [RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ArcCosineOn")]
            On,
        }

        #endregion

        #region Pro functions

        /// <summary>
        /// Control type
        /// </summary>
        public enum ControlTypeEnum
        {
            /// <summary>
            /// Independant
            /// </summary>
            [RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "CtrlTypeIndependant")]
            Independant,
            /// <summary>
            /// Common Alpha/Alpha
            /// </summary>
            [RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "CtrlTypeCommonAlphaAlpha")]
            CommonAlphaAlpha,
            /// <summary>
            /// Common Alpha/Beta
            /// </summary>
            [RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "CtrlTypeCommonAlphaBeta")]
            CommonAlphaBeta,
            /// <summary>
            /// Rectifier Bridge 1
            /// </summary>
            [RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "CtrlTypeRectifierBridge1")]
            RectifierBridge1,
            /// <summary>
            /// Rectifier Bridge 2
            /// </summary>
            [RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "CtrlTypeRectifierBridge2")]
            RectifierBridge2,
        }

        /// <summary>
        /// Control input
        /// </summary>
        public enum ControlInputEnum
        {
            /// <summary>
            /// Knob input
            /// </summary>
            [RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ControlInputKnob")]
            Knob,
            /// <summary>
            /// AI1
            /// </summary>
            [RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ControlInputAI1")]
            AI1,
            /// <summary>
            /// Comp.AI1
            /// </summary>
            [RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ControlInputCompAI1")]
            CompAI1,
        }

        /// <summary>
        /// Command Input
        /// </summary>
        public enum CommandInputEnum
        {
            /// <summary>
            /// Knob input
            /// </summary>
            [RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ThyCommandInputKnob")]
            Knob,
            /// <summary>
            /// AI1
            /// </summary>
            [RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ThyCommandInputAI1")]
            AI1 = 2,
            /// <summary>
            /// Comp.AI1
            /// </summary>
            [RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ThyCommandInputCompAI1")]
            CompAI1,
        }

        /// <summary>
        /// Thyristor converter feedback
        /// </summary>
        public enum FeedbackEnum
        {
            /// <summary>
            /// E3
            /// </summary>
            [RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ThyFeedbackE3")]
            E3,
            /// <summary>
            /// I4
            /// </summary>
            [RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ThyFeedbackI4")]
            I4,
            /// <summary>
            /// Speed
            /// </summary>
            [RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ThyFeedbackSpeed")]
            Speed,
            /// <summary>
            /// AI2
            /// </summary>
            [RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ThyFeedbackAI2")]
            AI2,
            /// <summary>
            /// E3I4
            /// </summary>
            [RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ThyFeedbackE3I4")]
            E3I4,
        }

        #endregion

        #region Constants

        /// <summary>
        /// Number of HVDC data
        /// </summary>
        public const int NB_HVDC_DATA = 7;

        /// <summary>
        /// NB of HVDC SCADA data
        /// </summary>
        public const int NB_HVDC_SCADA_DATA = 0x8002;

        #endregion
    }
}
