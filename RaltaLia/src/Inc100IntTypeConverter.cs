/*
 * Steps an integer grid value with the mouse wheel by delta times 100. When Up or Bottom is
 * non-zero the result wraps: passing Up jumps to Bottom, and dropping below Bottom jumps to Up.
 * With Bottom 0 and Up 1000, the value 1000 plus one notch becomes 0.
 */
using System.ComponentModel;

namespace RaltaLia
{
	public class Inc100IntTypeConverter : LVIntTypeConverter, IPropertyEventReceiver
	{
		protected int step = 100;
		
		public Inc100IntTypeConverter()
		{
		}
		#region IPropertyEventReceiver Membres
		
		public void MouseWheel(int delta, int x, int y, PropertyDescriptor descriptor, PropertySpec spec, bool ctrl)
		{
		    if (spec.Up != null && spec.Bottom != null)
		    {
		        // The (int) unboxing needs the stored value to be a boxed int exactly; any other
		        // boxed type throws InvalidCastException.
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
