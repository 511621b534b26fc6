using RaltaLia.Acq;
using RaltaLia.Windows.Forms;
using RaltaLia.Settings;



namespace RaltaLia.GarmeTec.PrivoTia
{
    public class LVMeterEmsFunction : LVMeterFunction
    {
        private BraviBexGlobal.NbPhaseEnum nbPhase = BraviBexGlobal.NbPhaseEnum.Full;

        public virtual void RemoveAIFunctions()
        {

        }

        public virtual int ConvertIndexFromFullPhase(int index, BraviBexGlobal.NbPhaseEnum nbPhase)
        {
            return index;
        }

        public virtual int ConvertIndexToFullPhase(int index, BraviBexGlobal.NbPhaseEnum nbPhase)
        {
            return index;
        }

        // Properties
        private BraviBexGlobal.SamplingWindow samplingWindow;
        public BraviBexGlobal.SamplingWindow SamplingWindow
        {
            get { return samplingWindow; }
            set { samplingWindow = value; }
        }

        private BraviBexGlobal.MeterType functionsType;
        public BraviBexGlobal.MeterType FunctionsType
        {
            get { return functionsType; }
            set { functionsType = value; }
        }


        public BraviBexGlobal.NbPhaseEnum NbPhase
        {
            get { return nbPhase; }
            set { nbPhase = value; }
        }
    }
}
