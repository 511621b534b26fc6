/*
 * Shows a modal dialog that either offers a download link or reports the server's answer, with a
 * checkbox for turning off further notices. When the form closes, the checkbox state is turned
 * into DialogResult.Ignore or DialogResult.OK, and the caller reads that result to update the
 * stored list. NoUpdate and SetFormTitleAndLabel replace the designer texts with Strings resources
 * and set doNotTranslate, after which Translate no longer calls the base implementation.
 * OpenBrowser accepts only absolute http or https addresses. If starting the address directly
 * fails, it launches the program registered for htmlfile.
 */
using System;
using System.Windows.Forms;
using RaltaLia.App;
using RaltaLia.SoftwareUpdaterClient.Resources.Translation;
using Microsoft.Win32;
using RaltaLia.SoftwareUpdaterUtility;

namespace RaltaLia.SoftwareUpdaterClient
{
	/// <summary>
	/// Form that display messages about if an update is available
	/// </summary>
	public partial class LVSoftwareUpdaterForm : LocalizableForm
	{
		#region Private variables
		/// <summary>
		/// The download address opened when the link is clicked. The parameterless constructor
		/// leaves it null, and OpenBrowser then returns without doing anything because
		/// Uri.TryCreate fails.
		/// </summary>
		private string linkPath;
		/// <summary>
		/// Becomes true once NoUpdate or SetFormTitleAndLabel has put in its own texts, so later
		/// Translate calls keep those texts instead of running base.Translate.
		/// </summary>
		private bool doNotTranslate = false;
		#endregion
		
		#region Public Constructor
		/// <summary>
		/// Public constructor for the LVSoftwareUpdaterForm class
		/// </summary>
		public LVSoftwareUpdaterForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Public constructor for the LVSoftwareUpdaterForm class
		/// </summary>
		/// <param name="path">Path for the download if there is an update</param>
		/// <param name="checkboxValue">Initial value of the checkbox</param>
		public LVSoftwareUpdaterForm(string path, bool checkboxValue)
		{
			InitializeComponent();
			linkPath = path;
			// The caller passes whether the name is already stored, so closing the dialog without
			// touching the box keeps the earlier choice.
			checkBoxNotify.Checked = checkboxValue;
		}

		#endregion	
		#region Public Functions
		/// <summary>
		/// Change the default Form message to display that there is no update available
		/// </summary>
		public void NoUpdate()
		{
			this.Text = RaltaLia.SoftwareUpdaterClient.Resources.Translation.Strings.TitleNoUpdate;
			labelUpdater.Text = RaltaLia.SoftwareUpdaterClient.Resources.Translation.Strings.labelUpdaterNoUpdate;
			linkLabelUpdater.Hide();
			checkBoxNotify.Text = RaltaLia.SoftwareUpdaterClient.Resources.Translation.Strings.checkBoxNotifyNoUpdate;
			// Must be set after the texts so that a later Translate call does not replace them.
			doNotTranslate = true;
		}

		/// <summary>
		/// Change the title and the label of the form to match a particular kind of answer from the server
		/// </summary>
		/// <param name="serverResponse">Answer that is received from the server</param>
		public void SetFormTitleAndLabel(AnswerId serverResponse)
		{
			// UpdateAvailable and any other unlisted answer match no case here, so the designer
			// title, label and visible link stay as they are.
			switch (serverResponse)
			{
				case AnswerId.NoUpdateAvailable:
					this.Text = RaltaLia.SoftwareUpdaterClient.Resources.Translation.Strings.TitleNoUpdate;
					labelUpdater.Text = RaltaLia.SoftwareUpdaterClient.Resources.Translation.Strings.labelUpdaterNoUpdate;
					linkLabelUpdater.Hide();
					break;
				case AnswerId.SoftwareNotFound:
					this.Text = RaltaLia.SoftwareUpdaterClient.Resources.Translation.Strings.TitleSoftwareNotFound;
					labelUpdater.Text = RaltaLia.SoftwareUpdaterClient.Resources.Translation.Strings.labelUpdaterSoftwareNotFound;
					linkLabelUpdater.Hide();
					break;
				case AnswerId.InvalidSoftwareVersion:
					this.Text = RaltaLia.SoftwareUpdaterClient.Resources.Translation.Strings.TitleInvalidVersion;
					labelUpdater.Text = RaltaLia.SoftwareUpdaterClient.Resources.Translation.Strings.labelUpdaterInvalidVersion;
					linkLabelUpdater.Hide();
					break;
				case AnswerId.XmlFileUnavailable:
					this.Text = RaltaLia.SoftwareUpdaterClient.Resources.Translation.Strings.TitleXmlFileNotFound;
					labelUpdater.Text = RaltaLia.SoftwareUpdaterClient.Resources.Translation.Strings.labelUpdaterXmlFileNotFound;
					linkLabelUpdater.Hide();
					break;
				case AnswerId.ServerError:
					this.Text = RaltaLia.SoftwareUpdaterClient.Resources.Translation.Strings.TitleServerError;
					labelUpdater.Text = RaltaLia.SoftwareUpdaterClient.Resources.Translation.Strings.labelUpdaterServerError;
					linkLabelUpdater.Hide();
					break;
			}
			// This runs for every answer, including those that match no case above.
			checkBoxNotify.Text = RaltaLia.SoftwareUpdaterClient.Resources.Translation.Strings.checkBoxNotifyNoUpdate;
			doNotTranslate = true;
		}

		/// <summary>
		/// Re-translate all the UI elements of the Form
		/// </summary>
		public override void Translate()
		{
			// Once custom texts are set, translation is skipped entirely, so the button and
			// checkbox also stay in their current language.
			if (!doNotTranslate)
				base.Translate();
		}
		#endregion

		#region Public static function
		/// <summary>
		/// Open the default browser for windows to the link parameter
		/// </summary>
		/// <param name="url"></param>
		public static void OpenBrowser(string url)
		{
			Uri uri;
			if (!Uri.TryCreate(url, UriKind.Absolute, out uri) ||
				(uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps))
			{
				return;
			}
			// The normalized absolute form of the address is passed on, rather than the caller's
			// raw string.
			url = uri.AbsoluteUri;

			bool browserError = false;
			try
			{
				// On .NET Framework, Process.Start with an address uses the shell, which opens the
				// handler registered for that scheme.
				System.Diagnostics.Process.Start(url); 
			}
			catch 
			{
				browserError = true;
			}

			if (browserError)
			{
				string key;
				try
				{
					// This fallback reads the default value of the htmlfile open command. A
					// missing key or value throws here and is swallowed by the catch below.
					key = Registry.ClassesRoot.OpenSubKey(@"htmlfile\shell\open\command").GetValue("").ToString();

					// Drops the opening quote around the executable path.
					if(key.Length > 1 && key[0] == '"')
					{
						key = key.Remove(0,1);
					}

					int exeIndex = key.IndexOf(".exe");
					// Cuts everything after ".exe". For example, "\"C:\\B\\b.exe\" -nohome"
					// becomes "C:\\B\\b.exe\" -nohome" after the quote is dropped, and then
					// "C:\\B\\b.exe". The address is then passed as the argument.
					key = key.Remove(exeIndex + 4, key.Length - exeIndex - 4);
					System.Diagnostics.Process.Start(key, url);
				}
				catch
				{
					// Dismiss error and do nothing 
				}
			}
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Event to react on OK button pushed
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonOK_Click(object sender, EventArgs e)
		{
			// Closing raises FormClosing, which sets the DialogResult.
			this.Close();
		}

		/// <summary>
		/// Event triggered when the form close
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void LVSoftwareUpdaterForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// If checkbox checked, the Form close with result Ignore and the user will not be anymore notified
			// If it is not checked the result is OK and the user will be notified again next time he start the sofware
			if(checkBoxNotify.Checked == true)
			{
				// FormClosing runs however the dialog is closed, whether by the OK button, the
				// title-bar close button or Alt+F4, so this value always wins. Ignore tells
				// CheckForUpdateThreadSafe to store the program name.
				this.DialogResult = DialogResult.Ignore;
			}
			else
			{
				// OK tells CheckForUpdateThreadSafe to remove the program name, so notices come
				// back on the next check.
				this.DialogResult = DialogResult.OK;
			}
		}

		/// <summary>
		/// Force the form to get focus
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnLoad(object sender, EventArgs e)
		{
			// Sets TopMost again when the form loads, on top of the designer setting, so the
			// dialog from the worker thread appears above the calling program's windows.
			this.TopMost = true;
		}
		#endregion

		#region Component generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LVSoftwareUpdaterForm));
			this.buttonOK = new System.Windows.Forms.Button();
			this.checkBoxNotify = new System.Windows.Forms.CheckBox();
			this.labelUpdater = new System.Windows.Forms.Label();
			this.linkLabelUpdater = new System.Windows.Forms.LinkLabel();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			resources.ApplyResources(this.buttonOK, "buttonOK");
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// checkBoxNotify
			// 
			resources.ApplyResources(this.checkBoxNotify, "checkBoxNotify");
			this.checkBoxNotify.Name = "checkBoxNotify";
			this.checkBoxNotify.UseVisualStyleBackColor = true;
			// 
			// labelUpdater
			// 
			resources.ApplyResources(this.labelUpdater, "labelUpdater");
			this.labelUpdater.Name = "labelUpdater";
			// 
			// linkLabelUpdater
			// 
			resources.ApplyResources(this.linkLabelUpdater, "linkLabelUpdater");
			this.linkLabelUpdater.Name = "linkLabelUpdater";
			this.linkLabelUpdater.TabStop = true;
			this.linkLabelUpdater.UseCompatibleTextRendering = true;
			this.linkLabelUpdater.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelUpdater_LinkClicked);
			// 
			// LVSoftwareUpdaterForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.linkLabelUpdater);
			this.Controls.Add(this.labelUpdater);
			this.Controls.Add(this.checkBoxNotify);
			this.Controls.Add(this.buttonOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LVSoftwareUpdaterForm";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.TopMost = true;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LVSoftwareUpdaterForm_FormClosing);
			this.Load += new System.EventHandler(this.OnLoad);
			this.ResumeLayout(false);

		}
		#endregion

		#region Private Event
		private void linkLabelUpdater_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Uses the address given to the constructor. An empty or invalid address makes
			// OpenBrowser do nothing.
			OpenBrowser(linkPath);
		}
		#endregion

		#region Private Variables
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.CheckBox checkBoxNotify;
		private System.Windows.Forms.Label labelUpdater;
		private System.Windows.Forms.LinkLabel linkLabelUpdater;
		#endregion
	}
}
