/*
 * An integer editor that pairs a track bar with a numeric spin box and keeps the two equal. Either
 * control's change raises this control's single ValueChanged event. The constructor first runs the
 * designer setup, which gives a fixed 1..60 range. It then replaces that range, the tick spacing
 * and the step with the caller's values, and only then sets the start value on both controls.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace RaltaLia
{
	public class LVIntEditorControl : System.Windows.Forms.UserControl
	{
		public event EventHandler ValueChanged;
		private System.Windows.Forms.TrackBar mTrackBar;
		private System.Windows.Forms.NumericUpDown mNumValue;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public LVIntEditorControl( int aValeur, int aMin, int aMax, int aTickFrequency, int aIncrement)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Both inner controls feed one handler. A drag on the track bar changes both controls,
			// so a single edit can raise ValueChanged twice.
			mTrackBar.ValueChanged+=new EventHandler(mTrackBar_ValueChanged);
			mNumValue.ValueChanged+=new EventHandler(mTrackBar_ValueChanged);

			mNumValue.Maximum = aMax;
			mNumValue.Minimum = aMin;
			mTrackBar.Minimum = aMin;
			mTrackBar.Maximum = aMax;
			mTrackBar.TickFrequency = aTickFrequency;
			mTrackBar.SmallChange = aIncrement;
			mNumValue.Increment = aIncrement;
			// The start value is applied after the new range so that it is checked against
			// aMin..aMax. A value outside that range makes the spin box and the track bar throw.
			mNumValue.Value = aValeur;
			mTrackBar.Value = aValeur;
		}

		public int Value
		{
			// This reads the track bar, which the two sync handlers keep equal to the spin box.
			get{ return mTrackBar.Value; }
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.mTrackBar = new System.Windows.Forms.TrackBar();
			this.mNumValue = new System.Windows.Forms.NumericUpDown();
			((System.ComponentModel.ISupportInitialize)(this.mTrackBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mNumValue)).BeginInit();
			this.SuspendLayout();
			// 
			// mTrackBar
			// 
			this.mTrackBar.Location = new System.Drawing.Point(0, 0);
			this.mTrackBar.Maximum = 60;
			this.mTrackBar.Minimum = 1;
			this.mTrackBar.Name = "mTrackBar";
			this.mTrackBar.Size = new System.Drawing.Size(120, 45);
			this.mTrackBar.TabIndex = 0;
			this.mTrackBar.TickFrequency = 5;
			this.mTrackBar.Value = 1;
			this.mTrackBar.Scroll += new System.EventHandler(this.mTrackBar_Scroll);
			// 
			// mNumValue
			// 
			this.mNumValue.Location = new System.Drawing.Point(120, 8);
			this.mNumValue.Maximum = new System.Decimal(new int[] {
																	  60,
																	  0,
																	  0,
																	  0});
			this.mNumValue.Minimum = new System.Decimal(new int[] {
																	  1,
																	  0,
																	  0,
																	  0});
			this.mNumValue.Name = "mNumValue";
			this.mNumValue.Size = new System.Drawing.Size(48, 20);
			this.mNumValue.TabIndex = 1;
			this.mNumValue.Value = new System.Decimal(new int[] {
																	1,
																	0,
																	0,
																	0});
			this.mNumValue.ValueChanged += new System.EventHandler(this.mNumValue_ValueChanged);
			// 
			// LVIntEditorControl
			// 
			this.Controls.Add(this.mNumValue);
			this.Controls.Add(this.mTrackBar);
			this.Name = "LVIntEditorControl";
			this.Size = new System.Drawing.Size(176, 40);
			((System.ComponentModel.ISupportInitialize)(this.mTrackBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mNumValue)).EndInit();
			this.ResumeLayout(false);

		}

		private void mTrackBar_Scroll(object sender, System.EventArgs e)
		{
			// Scroll fires only for user moves of the track bar. The spin box's own handler then
			// writes the same value back, which changes nothing and so stops the echo.
			mNumValue.Value = mTrackBar.Value;
		}

		private void mNumValue_ValueChanged(object sender, System.EventArgs e)
		{
			mTrackBar.Value = (int)mNumValue.Value;
		}

		private void mTrackBar_ValueChanged(object sender, System.EventArgs e)
		{
			if (ValueChanged != null)
				ValueChanged(this, e);
		}

	}
}
