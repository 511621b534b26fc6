using System.Windows.Forms;
using RaltaLia.Settings;
using RaltaLia.Settings.Serialization;

namespace RaltaLia.GarmeTec.PrivoTia
{
    /// <summary>
    /// Description résumée de BraviBexDigitalOutputModule.
    /// </summary>
    public class BraviBexDigitalOutputModule
    {
        #region Functions

        /// <summary>
        /// Digital Output Module functions
        /// </summary>
        public enum FunctionType
        {
            /// <summary>
            /// On/Off
            /// </summary>
            [RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeDOOnOff")]
            OnOff,
        }

        #endregion

        #region Controls

        /// <summary>
        /// On/Off
        /// </summary>
        public enum OnOffEnum
        {
            /// <summary>
            /// On
            /// </summary>
            [RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "DigitalOutputOn")]
            On,
            /// <summary>
            /// Off
            /// </summary>
            [RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "DigitalOutputOff")]
            Off,
        }

        #endregion
    }
}
