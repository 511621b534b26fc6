using System.Windows.Forms;

namespace RaltaLia.GarmeTec.PrivoTia
{
    /// <summary>
    /// Description résumée de BraviBexPhasor.
    /// </summary>
    public class BraviBexPhasor
    {
        #region

        /// <summary>
        /// On/Off control
        /// </summary>
        public enum OnOffEnumPhasor
        {
            /// <summary>
            /// Off
            /// </summary>
            [RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "LKEY_31")]
            Off,
            /// <summary>
            /// On
            /// </summary>
            [RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "LKEY_11")]
            On,
        }

        #endregion
    }
}
