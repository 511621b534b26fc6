/*
 * Adds one LVButton below the message label; its click raises ButtonClick, which LVMessagePopperEx
 * listens to. Each constructor runs the base setup first. It then runs its own
 * InitializeComponent, which adds the button and enlarges the window to 440 x 112, and finally
 * sets the button text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RaltaLia.Windows.Forms;

namespace RaltaLia
{
	/// <summary>	
	/// Window to diplay a message and a button to do something.
	/// </summary>
	public class LVMessageWindowEx : LVMessageWindow
	{
		/// <summary>
		/// This is separate from the base class's private components field. Each Dispose override
		/// disposes only its own field.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public delegate void LVMessageWindowExEvent();
		public event LVMessageWindowExEvent ButtonClick;

		private LVButton buttonItem;

		public LVMessageWindowEx()
		{
			InitializeComponent();
		}

		public LVMessageWindowEx(string message, string buttonText, LVMessagePopper.Type type) : base(message, type)
		{
			InitializeComponent();
			buttonItem.Text = buttonText;
		}

		public LVMessageWindowEx(Form owner, string message, string buttonText, LVMessagePopper.Type type) : base(owner, message, type)
		{
			InitializeComponent();
			buttonItem.Text = buttonText;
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

		private void OnButtonItemClick(object sender, System.EventArgs e)
		{
			if (ButtonClick != null)
				ButtonClick();
		}

		private void InitializeComponent()
		{
			this.buttonItem = new RaltaLia.Windows.Forms.LVButton();
			this.SuspendLayout();
			// 
			// buttonItem
			// 
			this.buttonItem.AutoSize = true;
			this.buttonItem.Location = new System.Drawing.Point (186, 77);
			this.buttonItem.Name = "buttonItem";
			this.buttonItem.Size = new System.Drawing.Size(75, 23);
			this.buttonItem.TabIndex = 1;
			this.buttonItem.Text = "OK";
			this.buttonItem.UseVisualStyleBackColor = true;
			this.buttonItem.Click += new System.EventHandler(this.OnButtonItemClick);
			// 
			// LVMessageWindowEx
			// 
			this.ClientSize = new System.Drawing.Size(440, 112);
			this.Controls.Add(this.buttonItem);
			this.Name = "LVMessageWindowEx";
			this.Controls.SetChildIndex(this.buttonItem, 0);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
