/*
 * Steps an integer grid value with the mouse wheel by delta times 1. When Up or Bottom is non-zero
 * the result wraps, so with Bottom 0 and Up 10 the value 10 plus one notch becomes 0, and 0 minus
 * one notch becomes 10.
 */
using System.ComponentModel;

namespace RaltaLia
{
	public class IncIntTypeConverter : LVIntTypeConverter, IPropertyEventReceiver
	{
		protected int step = 1;
		
		public IncIntTypeConverter()
		{
		}
		#region IPropertyEventReceiver Membres
		
		public void MouseWheel(int delta, int x, int y, PropertyDescriptor descriptor, PropertySpec spec, bool ctrl)
		{
		    if (spec.Up != null && spec.Bottom != null)
		    {
		        // Unboxing with (int) needs the stored value to be a boxed int exactly.
		        int val = (int)descriptor.GetValue(spec) + (delta * step);
		        if ((int)spec.Up != 0 || (int)spec.Bottom != 0) //on ne passe pas si Up et Bottom sont a 0				
		        {
		            if (val > (int)spec.Up)
		                val = (int)spec.Bottom;
		            if (val < (int)spec.Bottom)
		                val = (int)spec.Up;
		        }
		        if (val != (int)descriptor.GetValue(spec))
		            descriptor.SetValue(spec, val);
		    }
		}
		
		#endregion
	}
}
