/*
 * Gathers the choices and limits of a thyristor setup as translated enums: load wiring, control
 * and command inputs, feedback source, current limit and overload class. It also covers starter
 * and soft-stop options, control modes, function types and the size of the data block. Each enum
 * member's numeric value is its identity, so the order of implicitly numbered members matters, and
 * inserting one in the middle shifts every value after it. Most members carry a Translation
 * attribute naming the resource key used to display them, and the class itself holds no state.
 */
using System.Resources;
using Translation = RaltaLia.Settings.TranslationAttribute;

namespace RaltaLia.GarmeTec.PrivoTia
{
    public class BraviBexThyristor
    {
        // Values
        public enum LoadConfiguration
        {
            /// <summary>
            /// Values run 0 to 3 in declaration order: Star3Wires 0, Delta3Wires 1, Star4Wires 2,
            /// Delta6Wires 3.
            /// </summary>
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "LoadConfiguration3S")] Star3Wires,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "LoadConfiguration3D")] Delta3Wires,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "LoadConfiguration4S")] Star4Wires,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "LoadConfiguration6D")] Delta6Wires
        };

        public enum ControlInputEnum
        {
            /// <summary>
            /// Knob is 0, AI1 is 1 and CompAI1 is 2. OnTimeControlEnum below uses the same keys and
            /// values for Knob and AI1, but CommandInputEnum puts DeltaI at 1, so AI1 there is 2,
            /// and a cast between the two enums does not keep the meaning.
            /// </summary>
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ControlInputKnob")] Knob,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ControlInputAI1")] AI1,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ControlInputCompAI1")] CompAI1
        };

        public enum FeedbackEnum
        {
            /// <summary>
            /// E3 to E3I4 take 0 to 4 implicitly, then E3RMS jumps to 7, so 5 and 6 name no member,
            /// and an integer 5 or 6 cast to this enum gives an unnamed value.
            /// </summary>
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ThyFeedbackE3")] E3,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ThyFeedbackI4")] I4,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ThyFeedbackSpeed")] Speed,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ThyFeedbackAI2")] AI2,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ThyFeedbackE3I4")] E3I4,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ThyFeedbackE3RMS")] E3RMS = 7,
        };

        public enum ArcCosineState
        {
            /// <summary>
            /// Off is 0 and On is 1, so a zero-initialized field reads Off; OverloadState and
            /// ZeroCrossingState follow the same layout.
            /// </summary>
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ArcCosineOff")] Off,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ArcCosineOn")] On
        };

        public enum CurrentLimitEnum
        {
            /// <summary>
            /// Eight steps of 50 mapped to 0 through 7: the member at index n is named for 100 + 50
            /// * n, so index 3 is Limit250 and index 7 is Limit450.
            /// </summary>
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ThyCurrentLimit100")] Limit100,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ThyCurrentLimit150")] Limit150,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ThyCurrentLimit200")] Limit200,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ThyCurrentLimit250")] Limit250,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ThyCurrentLimit300")] Limit300,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ThyCurrentLimit350")] Limit350,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ThyCurrentLimit400")] Limit400,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ThyCurrentLimit450")] Limit450
        };

        public enum OverloadState
        {
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "OverloadOff")] Off,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "OverloadOn")] On
        }

        public enum ZeroCrossingState
        {
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ZeroCrossingOff")] Off,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ZeroCrossingOn")] On
        }

        public enum ClassEnum
        {
            /// <summary>
            /// Numbering starts at 1, so Class5 is 1 and Class40 is 8; 0 matches no member, so the
            /// default value of a ClassEnum field is not one of the listed classes.
            /// </summary>
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ThyClasse5")] Class5 = 1,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ThyClasse10")] Class10,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ThyClasse15")] Class15,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ThyClasse20")] Class20,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ThyClasse25")] Class25,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ThyClasse30")] Class30,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ThyClasse35")] Class35,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ThyClasse40")] Class40
        };

        public enum ApplicationType
        {
            /// <summary>
            /// Thyristor is 0 and HVDC is 1; unlike the other enums here, these members carry no
            /// Translation attribute.
            /// </summary>
            Thyristor,
            HVDC
        };

        public enum FunctionType
        {
            /// <summary>
            /// Nine function types numbered 0 to 8 in declaration order, from SinglePhaseRectifier
            /// at 0 to SoftStarter at 8.
            /// </summary>
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "Type1PhaseRectifier")] SinglePhaseRectifier,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "Type1PhaseBridge")] SinglePhaseBridge,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "Type3PhaseBridge")] ThreePhaseBridge,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "Type3PhaseBridgeFeedback")] ThreePhaseBridgeFeedback,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "Type1PhaseSolidStateRelay")] SinglePhaseSolidStateRelay,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "Type1PhaseACPower")] SinglePhaseACPower,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "Type3PhaseACPower")] ThreePhaseACPower,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeDirectOnLineStarter")] DirectOnLineStarter,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeSoftStarter")] SoftStarter
        }

        public enum InitialTorqueEnum
        {
            /// <summary>
            /// IT15 is 0 and IT65 is 3; the steps between the names are uneven (15, 25, 35, 65),
            /// but the values stay consecutive.
            /// </summary>
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ThyInitialTorque15")] IT15,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ThyInitialTorque25")] IT25,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ThyInitialTorque35")] IT35,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ThyInitialTorque65")] IT65
        };

        public enum KickStartTimeEnum
        {
            /// <summary>
            /// ST00 is 0 and ST15 is 3, with one value per named step.
            /// </summary>
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ThyKickStartTime00")] ST00,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ThyKickStartTime05")] ST05,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ThyKickStartTime10")] ST10,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ThyKickStartTime15")] ST15
        };

        public enum OnTimeControlEnum
        {
            /// <summary>
            /// Shares the translation keys and the values 0 and 1 of Knob and AI1 in
            /// ControlInputEnum, but has no CompAI1.
            /// </summary>
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ControlInputKnob")] Knob,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ControlInputAI1")] AI1
        };

        public enum QState
        {
            /// <summary>
            /// Off is 0, On is 1, PhaseControl is 2 and RelayControl is 3; RelayControlState below
            /// gives Open 0 and Close 1.
            /// </summary>
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "QStateOff")] Off,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "QStateOn")] On,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "QStatePhaseControl")] PhaseControl,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "QStateRelayControl")] RelayControl
        };

        public enum RelayControlState
        {
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "RelayControlOpen")] Open,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "RelayControlClose")] Close
        };

        public enum CommandInputEnum
        {
            /// <summary>
            /// Uses ThyCommandInput keys, separate from the ControlInput keys of ControlInputEnum,
            /// although Knob and AI1 appear in both.
            /// </summary>
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ThyCommandInputKnob")] Knob,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ThyCommandInputDeltaI")] DeltaI,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ThyCommandInputAI1")] AI1,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ThyCommandInputCompAI1")] CompAI1
        };

        public enum CtrlModeSinglePhase
        {
            /// <summary>
            /// The single-phase modes split burst fire into sync (1) and async (2), while the
            /// three-phase enum below has only PhaseControl 0 and BurstFire 1.
            /// </summary>
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "CtrlTypePhase")] PhaseControl,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "CtrlTypeBurstFireSync")] BurstFireSync,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "CtrlTypeBurstFireAsync")] BurstFireAsync
        };

        public enum CtrlModeThreePhase
        {
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "CtrlTypePhase")] PhaseControl,
            /// <summary>
            /// BurstFire shows the same text as BurstFireSync of the single-phase enum because it
            /// uses the same key, and it has the same value, 1.
            /// </summary>
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "CtrlTypeBurstFireSync")] BurstFire
        };

        public enum StarterModeEnum
        {
            /// <summary>
            /// SoftStart is 0 and CurrentLimit is 1.
            /// </summary>
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ThyStarterModeSoftStart")] SoftStart,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ThyStarterModeCurrentLimit")] CurrentLimit
        };

        public enum SoftStopEnum
        {
            /// <summary>
            /// SoftStop0 to SoftStop3 equal their suffix, 0 to 3.
            /// </summary>
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ThySoftStop0")] SoftStop0,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ThySoftStop1")] SoftStop1,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ThySoftStop2")] SoftStop2,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "ThySoftStop3")] SoftStop3
        };

        // Help
        public const int NB_THYRISTOR_DATA = 7; // Nb data for TCP port
        /// <summary>
        /// Seven data items at two bytes each plus 6 more bytes: 7 * 2 + 6 = 20, the same total as
        /// the PWM rectifier block even though the item counts differ.
        /// </summary>
        public const int NB_THYRISTOR_DATA_BYTES = NB_THYRISTOR_DATA * 2 + 6;
    }
}
