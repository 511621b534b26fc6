using System.Windows.Forms;
using RaltaLia.Settings;
using RaltaLia.Settings.Serialization;

namespace RaltaLia.GarmeTec.PrivoTia
{
    /// <summary>
    /// Description résumée de BraviBexMetering.
    /// </summary>
    public class BraviBexMetering
    {
        #region Functions

        /// <summary>
        /// Metering functions
        /// </summary>
        public enum FunctionType
        {
            /// <summary>
            /// All meters
            /// </summary>
            [RaltaLia.Settings.Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "AllMeters")]
            AllMeters,
        }

        #endregion
    }
}
