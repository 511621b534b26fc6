using System.Drawing;
using System.Windows.Forms;


using RaltaLia.Windows.Forms;

namespace RaltaLia.GarmeTec.PrivoTia
{
	partial class LVConnectionsForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        private LVSmoothImage pictureDiagram;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.pictureDiagram = new RaltaLia.Windows.Forms.LVSmoothImage();
            ((System.ComponentModel.ISupportInitialize)(this.pictureDiagram)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureDiagram
            // 
            this.pictureDiagram.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.pictureDiagram.BackColor = SystemColors.Window;
            this.pictureDiagram.Location = new System.Drawing.Point(0, 0);
            this.pictureDiagram.Name = "pictureDiagram";
            this.pictureDiagram.Size = new System.Drawing.Size(800, 340);
            this.pictureDiagram.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureDiagram.TabIndex = 0;
            this.pictureDiagram.TabStop = false;
            this.pictureDiagram.MouseDown += new MouseEventHandler(OnMouseDown);
            this.pictureDiagram.MouseMove += new MouseEventHandler(OnMouseMove);
            
            // 
            // LVConnectionsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 340);
            this.Controls.Add(pictureDiagram);
            this.Name = "LVConnectionsForm";
            this.mHelpProvider.SetShowHelp(this, true);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.Text = "LVChopperCTRLConnectionsForm";
            this.TopMost = true;
            this.MouseWheel += new MouseEventHandler(OnMouseWheel);
            ((System.ComponentModel.ISupportInitialize)(this.pictureDiagram)).EndInit();
            this.ResumeLayout(false);            
		}

        #endregion

    }
}
