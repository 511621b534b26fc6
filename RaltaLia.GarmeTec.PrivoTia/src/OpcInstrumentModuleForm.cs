/*
 * Extends InstrumentModuleForm with an empty UpdateFromOpc hook and an opcValid flag.
 * DelayOpcValidation clears the flag, and a three-second timer sets it back to true on its first
 * tick.
 */
using RaltaLia.Acq;
using RaltaLia.Instruments;
using RaltaLia.Windows.GuiComponents;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace RaltaLia.GarmeTec.PrivoTia
{
    public class OpcInstrumentModuleForm : InstrumentModuleForm
    {
        private System.Timers.Timer validationTimer;
        protected bool opcValid = true;

        public OpcInstrumentModuleForm()
            : base()
        {
            validationTimer = new System.Timers.Timer();
            validationTimer.Interval = 3000;
            validationTimer.Elapsed += OnValidationTimerTick;
        }

        public virtual void UpdateFromOpc(IDataInstrument data) {}

        public bool OpcValid
        {
            set { opcValid = value; }
        }

        public void DelayOpcValidation()
        {
            opcValid = false;
            // Stopping before starting restarts the countdown, so repeated calls push
            // re-validation to 3000 ms after the latest call.
            validationTimer.Stop();
            validationTimer.Start();
        }
        private void OnValidationTimerTick(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Stopping makes each delay end in a single tick rather than repeating every 3000 ms.
            validationTimer.Stop();
            opcValid = true;
        }
    }
}
