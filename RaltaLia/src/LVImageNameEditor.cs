using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using RaltaLia.Localization;

namespace RaltaLia
{
	/// <summary>
  /// LVImageNameEditor class lets the user pick an image file name.
	/// Use this editor to select an existing image file.
	/// </summary>
  public class LVImageNameEditor : FileNameEditor
	{
		#region Constructory
    /// <summary>
    /// Constructor of the LVImageNameEditor class
    /// </summary>
    public LVImageNameEditor()
		{
		}
		#endregion Constructory

    #region UiTypeEditor
    /// <summary>
    /// Function of the UiTypeEditor to define the way the editor interact with the user
    /// </summary>
    /// <param name="context">The system context</param>
    /// <param name="provider">The service provider</param>
    /// <param name="value">The entry value</param> 
    /// <returns>The value set by the editor</returns>
    public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, System.IServiceProvider provider, object value)
    {
      using(OpenFileDialog oDialog = new OpenFileDialog())
      {
        oDialog.Multiselect = false;
        oDialog.Filter = LVLanguage.GetText("LKEY_12", Assembly.GetExecutingAssembly());
        oDialog.CheckFileExists = true;
        oDialog.ShowDialog();
        if(oDialog.FileName == "") return value;

        return oDialog.FileName;
      }
    }
    #endregion UiTypeEditor
	}
}
