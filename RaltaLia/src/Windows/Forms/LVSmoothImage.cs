using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace RaltaLia.Windows.Forms
{
	/// <summary>
	/// A PictureBox that draws its scaled image with high-quality interpolation.
	/// </summary>
	public class LVSmoothImage : PictureBox
	{
		protected override void OnPaint(PaintEventArgs pe)
		{
			pe.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
			pe.Graphics.SmoothingMode = SmoothingMode.HighQuality;
			base.OnPaint(pe);
		}
	}
}
