/*
 * Wraps an LVMeterType whose function list is an LVMeterEmsFunction and forwards calculation and
 * AI-function removal to that list, casting Functions on each call. Both Clone overloads clone the
 * function list and build a new type with the same name and ID.
 */
using System.Windows.Forms;
using RaltaLia.Windows.Forms;
using RaltaLia.Acq;
using RaltaLia.Settings;

namespace RaltaLia.GarmeTec.PrivoTia
{
    public class LVMeterEmsType : LVMeterType
    {
        public LVMeterEmsType(string name, int meterTypeID, LVMeterEmsFunction functions)
            : base(name, meterTypeID, functions)
        {
        }

        public double CalculateCurrentFunction(int meterIndex, LVAcqData inputData)
        {
            return ((LVMeterEmsFunction)Functions).CalculateCurrentFunction(meterIndex, inputData);
        }

        public LVMeterEmsType Clone()
        {
            // The cast below throws if the cloned list is not an LVMeterEmsFunction.
            LVMeterFunction clonedFunctions = Functions.Clone();
            return (new LVMeterEmsType(Name, MeterTypeID,
                (LVMeterEmsFunction)clonedFunctions));
        }

        public LVMeterEmsType Clone(int units)
        {
            LVMeterFunction clonedFunctions = Functions.Clone(units);
            return (new LVMeterEmsType(Name, MeterTypeID,
                (LVMeterEmsFunction)clonedFunctions));
        }

        public void RemoveAIFunctions()
        {
            ((LVMeterEmsFunction)Functions).RemoveAIFunctions();
        }
    }
}
