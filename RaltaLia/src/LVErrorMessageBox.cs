/*
 * A fixed-size, centred dialog that shows an error text in a label with one OK button and a
 * localized title. The text is kept in a field and is copied to the label only when the form
 * loads, so Message must be set before the form is first shown. The title is read from LVLanguage
 * when the form is created and again on every Translate event. The subscription to that static
 * event is removed in Dispose.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;
using RaltaLia.Localization;

namespace RaltaLia
{
  /// <summary>
  /// Summary description for LVErrorMessageBox.
  /// </summary>
  public class LVErrorMessageBox : System.Windows.Forms.Form
  {
    private System.Windows.Forms.Button button1;
    private System.Windows.Forms.Label ErrorDisplayZone;
    private string mMessage;
    private RaltaLia.Windows.Forms.LVLanguagePropertyProvider lvLanguagePropertyProvider1;
    private System.ComponentModel.IContainer components;

    #region Public Methods

    public LVErrorMessageBox(string message)
		{
			mMessage = message;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
      // This must follow InitializeComponent, which creates the provider and assigns this form its
      // translation ID. The localized text then replaces the designer's default title.
      this.Text = LVLanguage.GetText(this.lvLanguagePropertyProvider1.GetTranslationID(this),Assembly.GetExecutingAssembly());
      LVLanguage.Translate += new EventHandler(LVLanguage_Translate);
    }

    #endregion Public Methods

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
        // Translate is static, so without this removal the event would keep a reference to the
        // disposed form and would still call its handler.
        LVLanguage.Translate -= new EventHandler(LVLanguage_Translate);
      }
      base.Dispose( disposing );
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.button1 = new System.Windows.Forms.Button();
      this.ErrorDisplayZone = new System.Windows.Forms.Label();
      this.lvLanguagePropertyProvider1 = new RaltaLia.Windows.Forms.LVLanguagePropertyProvider(this.components);
      this.SuspendLayout();
      // 
      // button1
      // 
      this.button1.Location = new System.Drawing.Point(176, 80);
      this.button1.Name = "button1";
      this.button1.TabIndex = 1;
      this.button1.Text = "OK";
      this.lvLanguagePropertyProvider1.SetTranslationID(this.button1, "LKEY_4");
      this.button1.Click += new System.EventHandler(this.button1_Click);
      // 
      // ErrorDisplayZone
      // 
      this.ErrorDisplayZone.Location = new System.Drawing.Point(16, 16);
      this.ErrorDisplayZone.Name = "ErrorDisplayZone";
      this.ErrorDisplayZone.Size = new System.Drawing.Size(224, 56);
      this.ErrorDisplayZone.TabIndex = 2;
      // 
      // LVErrorMessageBox
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(258, 110);
      this.Controls.Add(this.ErrorDisplayZone);
      this.Controls.Add(this.button1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "LVErrorMessageBox";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Invalid Parameter";
      this.lvLanguagePropertyProvider1.SetTranslationID(this, "LKEY_5");
      this.Load += new System.EventHandler(this.LVErrorMessageBox_Load);
      this.ResumeLayout(false);

    }
    #endregion

    #region Properties

    public string Message
    {
      get {return mMessage;}
      set
      {
        mMessage = value;
      }
    }

    #endregion Properties

    private void LVErrorMessageBox_Load(object sender, System.EventArgs e)
    {
      // Later changes to Message do not reach the label once the form has loaded.
      this.ErrorDisplayZone.Text = mMessage;
    }

    private void button1_Click(object sender, System.EventArgs e)
    {
      // Closing first ends a ShowDialog loop the normal way, so the windows it disabled are
      // enabled again (Mono leaves them disabled when the box is only disposed).
      this.Close();
      this.Dispose(true);
    }

    private void LVLanguage_Translate(object sender, EventArgs e)
    {
      this.Text = LVLanguage.GetText(this.lvLanguagePropertyProvider1.GetTranslationID(this),Assembly.GetExecutingAssembly());
    }
	}
}
