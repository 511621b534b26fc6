/*
 * Steps a float grid value with the mouse wheel by delta times 0.1, or by 0.005 with Ctrl held,
 * rounding to one or three decimals. Non-zero bounds wrap: passing Up gives Bottom, and falling
 * below Bottom gives Up.
 */
using System;
using System.ComponentModel;

namespace RaltaLia
{
	/// <summary>
	/// TypeConverter for a numeric slider, 0.1 by 0.1
	/// </summary>
	public class IncFloatTypeConverter : LVFloatTypeConverter, IPropertyEventReceiver
	{
		protected float step = 0.1F;
		protected float fineStep = 0.005F;		
		
		public IncFloatTypeConverter()
		{
		}
		#region IPropertyEventReceiver Membres
		
		public void MouseWheel(int delta, int x, int y, PropertyDescriptor descriptor, PropertySpec spec, bool ctrl)
		{
		    if (spec.Up != null && spec.Bottom != null)
		    {
		        float val;
		        // A coarse step rounds to one decimal and drops the fine part, so 0.105 plus one
		        // notch becomes 0.2 rather than 0.205.
		        if (ctrl)
		            val = (float)Math.Round((float)descriptor.GetValue(spec) + (delta * fineStep), 3);
		        else
		            val = (float)Math.Round((float)descriptor.GetValue(spec) + (delta * step), 1);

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
