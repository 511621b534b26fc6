/*
 * Shows a wiring-diagram image that the user can zoom with the mouse wheel and drag with the left
 * button. The wheel and drag handlers compute a proposed size and position for the picture
 * control. Both hand that proposal to ValidateImagePosition, which clamps it so the picture never
 * leaves uncovered space inside the form's margins. The user's close only hides the form, so the same
 * instance and its image can be shown again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using RaltaLia.Windows.Forms;

namespace RaltaLia.GarmeTec.PrivoTia
{
    public partial class LVConnectionsForm : LVForm
	{
        // Class constants
        private const int MARGIN_LEFT = 0;
        private const int MARGIN_TOP = 0;
        /// <summary>
        /// The right and bottom margins are subtracted from the form's outer Width and Height to
        /// get the area the picture must cover.
        /// </summary>
        private const int MARGIN_RIGHT = 15;
        private const int MARGIN_BOTTOM = 40;

        // Instance variables
        private BraviBexGlobal.ACNetwork acNetwork;
        /// <summary>
        /// Stores the cursor position from the last mouse-down, in picture-control coordinates.
        /// Each drag step measures against it.
        /// </summary>
        private int mouseDownX, mouseDownY;

		#region Constructors

		public LVConnectionsForm() : base()
		{
            this.InitializeComponent();
		}

		#endregion

		#region Publicly Expected Methods and Properties

		public Image Picture
		{
			get { return pictureDiagram.Image; }
			set { pictureDiagram.Image = value; }
		}

        public override void OnTranslate(object sender, EventArgs e)
        {
            base.OnTranslate(sender, e);
        }
        #endregion

        #region Non-Publicly Expected Methods

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Cancelling the user's close and hiding instead keeps the form alive for reuse.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                base.Hide();
            }
            base.OnFormClosing(e);
        }

        protected LVSmoothImage PictureDiagram
        {
            get { return pictureDiagram; }
        }

        void OnMouseWheel(object sender, MouseEventArgs e)
        {
            int newLeft = pictureDiagram.Left;
            int width = pictureDiagram.Width;
            int newTop = pictureDiagram.Top;
            int height = pictureDiagram.Height;

            // Delta is added in pixels to both width and height. For example, a wheel notch of
            // +120 grows an 800 by 340 picture to 920 by 460, and a negative delta shrinks it.
            int newWidth = pictureDiagram.Width + e.Delta;
            int newHeight = pictureDiagram.Height + e.Delta;

            // Scales the cursor's offset from the picture edge so the point under the cursor stays
            // put. For example, with Left 0, Width 800, X 400 and new width 920, newLeft is 400 -
            // 460 = -60.
            newLeft = e.X - (int)((e.X - newLeft) / (float)width * newWidth);
            newTop = e.Y - (int)((e.Y - newTop) / (float)height * newHeight);

            ValidateImagePosition(newLeft, newTop, newWidth, newHeight);
        }

        void OnMouseDown(object sender, MouseEventArgs e)
        {
            mouseDownX = e.X;
            mouseDownY = e.Y;
        }

        void OnMouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                int newLeft = pictureDiagram.Left;
                int newTop = pictureDiagram.Top;

                // e.X is relative to the picture, which moves with the drag. Each move therefore
                // shifts the picture by the cursor's offset from the mouse-down point, and the
                // cursor lands back at that spot on the picture.
                newLeft = newLeft + e.X - mouseDownX;
                newTop = newTop + e.Y - mouseDownY;

                ValidateImagePosition(newLeft, newTop, pictureDiagram.Width, pictureDiagram.Height);
            }
        }

        private void ValidateImagePosition(int left, int top, int width, int height)
        {
            double diagramWidth = 1545;
            double diagramHeight = 1355;

            // Compares the covered area's aspect ratio with the fixed 1545 by 1355 ratio (about
            // 1.14). For example, an 815 by 380 form gives 800/340, about 2.35, so reset is true
            // and height becomes the limiting dimension.
            bool reset = ((this.Width - MARGIN_RIGHT) / (double)(this.Height - MARGIN_BOTTOM)) > (diagramWidth / diagramHeight);


            // If the proposed size would no longer fill the limiting dimension, the picture snaps
            // back to exactly fill the area at 0,0. This stops zooming out past fit.
            if ((height < this.Height - MARGIN_BOTTOM && reset) 
                || width < this.Width - MARGIN_RIGHT && !reset)
            {
                pictureDiagram.Height = this.Height - MARGIN_BOTTOM;
                pictureDiagram.Top = 0;
                pictureDiagram.Width = this.Width - MARGIN_RIGHT;
                pictureDiagram.Left = 0;
            }
            else
            {
                pictureDiagram.Height = height;
                
                // Clamps the top so no gap shows above or below. For example, with height 460 and a
                // 340-pixel area, Top stays between -120 and 0.
                if (top > 0)
                {
                    pictureDiagram.Top = 0;
                }
                else if (top < (this.Height - MARGIN_BOTTOM - height))
                {
                    pictureDiagram.Top = this.Height - MARGIN_BOTTOM - height;
                }
                else
                {
                    pictureDiagram.Top = top;
                }

                pictureDiagram.Width = width;

                // Clamps the left edge the same way as the top, between the area width minus the width
                // and 0.
                if (left > 0)
                {
                    pictureDiagram.Left = 0;
                }
                else if (left < this.Width - MARGIN_RIGHT - width)
                {
                    pictureDiagram.Left = this.Width - MARGIN_RIGHT - width;
                }
                else
                {
                    pictureDiagram.Left = left;
                }

            }
        }

        #endregion
    }
}
