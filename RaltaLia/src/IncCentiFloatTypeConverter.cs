/*
 * Steps a float grid value with the mouse wheel by delta times 0.01, or by 0.001 with Ctrl held,
 * rounding to 2 or 3 decimals. Non-zero bounds wrap: with Bottom 0 and Up 1, the value 0 minus one
 * notch gives -0.01, which is below Bottom, so it becomes 1.
 */
using System;
using System.ComponentModel;

namespace RaltaLia
{
	/// <summary>
	/// TypeConverter for a numeric slider, 1% by 1%
	/// </summary>
	public class IncCentiFloatTypeConverter : LVFloatTypeConverter, IPropertyEventReceiver
	{
		protected float step = 0.01F;
		protected float fineStep = 0.001F;		
		
		public IncCentiFloatTypeConverter()
		{
		}
		#region IPropertyEventReceiver Membres
		
		public void MouseWheel(int delta, int x, int y, PropertyDescriptor descriptor, PropertySpec spec, bool ctrl)
		{
		    if (spec.Up != null && spec.Bottom != null)
		    {
		        float val;
		        // A coarse step rounds to two decimals, so 0.123 plus one notch gives 0.133 and is
		        // stored as 0.13.
		        if (ctrl)
		            val = (float)Math.Round((float)descriptor.GetValue(spec) + (delta * fineStep), 3);
		        else
		            val = (float)Math.Round((float)descriptor.GetValue(spec) + (delta * step), 2);

                if ((float)spec.Up != 0 || (float)spec.Bottom != 0) //on ne passe pas si Up et Bottom sont a 0				
		        {
		            if (val > (float)spec.Up)
		                val = (float)spec.Bottom;
		            if (val < (float)spec.Bottom)
		                val = (float)spec.Up;
		        }
		        if (val != (float)descriptor.GetValue(spec))
		            descriptor.SetValue(spec, val);
		    }
		}
		
		#endregion
	}
}
