/*
 * Declares a class whose only content is a set of nested enums for analog output settings: button
 * style, command quantity (with a separate variant for the impedance meter), function type and
 * waveform. Each enum member carries a Translation attribute that pairs it with a key under one
 * shared resource base name, so every value has a lookup key for its display text.
 */
#region Usings

using System.Windows.Forms;
using RaltaLia.Instruments;
using RaltaLia.Settings;
using Point = System.Drawing.Point;
#endregion Usings


namespace RaltaLia.GarmeTec.PrivoTia
{
   /// <summary>
   /// Has no fields or methods, so code reaches the enums through the class name, such as
   /// BraviBexAnalogOutput.Waveform.
   /// </summary>
   public class BraviBexAnalogOutput 
    {
        #region Enumerations

		/// <summary>
		/// Button type (knob, slider etc.)
		/// </summary>
        public enum ButtonType
        {
            /// <summary>
            /// Values are implicit, so Knob is 0 and Slider is 1; inserting or reordering members
            /// shifts the integer behind every later name.
            /// </summary>
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "AOKnob")]
            Knob,
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "AOSlider")]
			Slider
		}

		/// <summary>
		/// Command name
		/// </summary>
		public enum CommandName
        {
            /// <summary>
            /// Voltage through WindSpeed take the implicit values 0 to 7 in declaration order.
            /// </summary>
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "AOCmdNameVoltage")]
            Voltage,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "AOCmdNameCurrent")]
            Current,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "AOCmdNameSpeed")]
            Speed,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "AOCmdNameTorque")]
            Torque,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "AOCmdNameFrequency")]
            Frequency,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "AOCmdNameRatio")]
            Ratio,
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "AOCmdNameAngle")]
            Angle,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "AOCmdNameWindSpeed")]
            WindSpeed
        }

		/// <summary>
		/// Command name for impedance meter
		/// </summary>
		public enum CommandNameImp
		{
			/// <summary>
			/// Keeps the same names in the same order as CommandName, so a value cast from one enum
			/// to the other lands on the same quantity; for example, Torque is 3 in both.
			/// </summary>
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "AOCmdNameVoltage")]
			Voltage,
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "AOCmdNameCurrent")]
			Current,
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "AOCmdNameSpeed")]
			Speed,
			/// <summary>
			/// Unlike CommandName, Torque here uses its own key, AOCmdNameTorqueImp, and WindSpeed
			/// below likewise uses AOCmdNameWindSpeedImp.
			/// </summary>
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "AOCmdNameTorqueImp")]
			Torque,
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "AOCmdNameFrequency")]
			Frequency,
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "AOCmdNameRatio")]
			Ratio,
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "AOCmdNameAngle")]
			Angle,
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "AOCmdNameWindSpeedImp")]
			WindSpeed
		}
		/// <summary>
		/// Function list
		/// </summary>
		public enum FunctionType
        {
            /// <summary>
            /// This FunctionType is a separate type from BraviBexChopper.FunctionType despite the
            /// shared name, so code must qualify which one it means.
            /// </summary>
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeAOCommandButton")]
            CommandButton,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeAOFunctionGenerator")]
            FunctionGenerator
        }

        
        

		/// <summary>
		/// Waveform name
		/// </summary>
		public enum Waveform
        {
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "WaveformSine")]
            Sine,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "WaveformSquare")]
            Square,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "WaveformTriangle")]
            Triangle,
            /// <summary>
            /// The trailing comma adds no member; the enum holds four values, from Sine at 0 to
            /// SawTooth at 3.
            /// </summary>
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "WaveformSawTooth")]
            SawTooth,
        }

        #endregion Enumerations
    }
}
