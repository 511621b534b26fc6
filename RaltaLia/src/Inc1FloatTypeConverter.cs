/*
 * Steps a float grid value with the mouse wheel by delta times 1, or by 0.1 with Ctrl held.
 * Results are rounded to whole numbers or one decimal, and non-zero bounds wrap: passing Up gives
 * Bottom, and falling below Bottom gives Up.
 */
using System;
using System.ComponentModel;

namespace RaltaLia
{
	/// <summary>
	/// TypeConverter for a numeric slider, 1 by 1
	/// </summary>
	public class Inc1FloatTypeConverter : LVFloatTypeConverter, IPropertyEventReceiver
	{
		protected float step = 1F;
		protected float fineStep = 0.1F;		
		
		public Inc1FloatTypeConverter()
		{
		}
		#region IPropertyEventReceiver Membres
		
		public void MouseWheel(int delta, int x, int y, PropertyDescriptor descriptor, PropertySpec spec, bool ctrl)
		{
		    if (spec.Up != null && spec.Bottom != null)
		    {
		        float val;
		        // Math.Round rounds halves to even by default, so 1.5 plus one coarse notch gives
		        // 2.5, which is stored as 2, while 2.3 plus one notch gives 3.
		        if (ctrl)
		            val = (float)Math.Round((float)descriptor.GetValue(spec) + (delta * fineStep), 1);
		        else
		            val = (float)Math.Round((float)descriptor.GetValue(spec) + (delta * step), 0);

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
