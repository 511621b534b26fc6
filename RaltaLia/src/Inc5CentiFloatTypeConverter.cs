/*
 * Steps a float grid value with the mouse wheel by delta times 0.05, or by 0.01 with Ctrl held.
 * Sums are rounded to 2 or 3 decimals so repeated steps land on clean values. Non-zero bounds
 * wrap: with Bottom 0 and Up 1, the value 1.0 plus one notch exceeds Up and becomes 0.
 */
using System;
using System.ComponentModel;

namespace RaltaLia
{
	/// <summary>
	/// TypeConverter for a numeric slider, 5% by 5%
	/// </summary>
	public class Inc5CentiFloatTypeConverter : LVFloatTypeConverter, IPropertyEventReceiver
	{
		protected float step = 0.05F;
		protected float fineStep = 0.01F;		
		
		public Inc5CentiFloatTypeConverter()
		{
		}
		#region IPropertyEventReceiver Membres
		
		public void MouseWheel(int delta, int x, int y, PropertyDescriptor descriptor, PropertySpec spec, bool ctrl)
		{
		    if (spec.Up != null && spec.Bottom != null)
		    {
		        float val;
		        // A coarse step rounds to two decimals and drops finer digits, so 0.123 (left by
		        // Ctrl steps) plus 0.05 gives 0.17.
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
