/*
 * A document that holds a folder, a base name and an extension, saves itself with BinaryFormatter
 * and reads files back through a binder limited to LVFile types. Setting Path, Name, Extension or
 * FileName raises FileChanged. The object's own OnFileChanged subscription turns that into
 * Modified = true, and LVFileManager subscribes to the same event to pass changes on. The Ext
 * variants change only the name and the flags, and leave reading and writing the bytes to the
 * caller. Close raises FileDeleted so the manager can react after it has dropped the file.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;
using System.Reflection;
using RaltaLia.Windows.Forms;
using RaltaLia.Localization;

namespace RaltaLia
{
	/// <summary>
	/// This class is the basic class to handle serialization and deserialization of an LVFile object.
	/// Together, this class and LVFileManager give to a software developper ability to interact
	/// with any file built from this class
	/// </summary>
	[Serializable]
	public class LVFile : ISerializable
	{
    /// <summary>
    /// List of the parameter that can be passed through the FileEventHandler
    /// </summary>
    public enum ParamId : int {None, Path, Name, Extension, Type, Description, Author, Comments,
								RaltaLiaModel, Frequency, Polarization, ConnectorType, Colors, AcquisitionTime,
								Attenuation, Enabled, Empty, DataTable, SurfaceTable, FileName, ReadOnly};
		
		#region Class Members
		/// <summary>
		/// Holds the path, name and extension as they were at construction and is read through the
		/// int indexer. Nothing in this class updates these entries after the constructor.
		/// </summary>
		protected Hashtable members;
		protected string		path = "";
		protected string		name = "";
		protected string		extension = "";
    /// <summary>
    /// Index in the owning LVFileManager's list, or -1 while no manager holds the file.
    /// </summary>
    protected int       id = -1;
    protected bool      modified;
    protected bool      readOnly;
    protected bool      neverBeenSaved = true;
		#endregion Class Members

		#region Constructory
		public LVFile()
		{
			members = new Hashtable();
      members.Add(ParamId.Path, path);
      members.Add(ParamId.Name, name);
      members.Add(ParamId.Extension, extension);

      // Subscribing its own handler is what makes each property change set modified.
      FileChanged += new FileEventHandler(OnFileChanged);
		}
		#endregion Constructory

    #region ISerializable
		/// <summary>
		/// Only the three path strings are restored here. The flags take their defaults and no
		/// FileChanged handler is attached; Open adds one afterwards.
		/// </summary>
		public LVFile(SerializationInfo info, StreamingContext ctxt)
		{			
			path = (string)info.GetValue("path", typeof(string));
			name = (string)info.GetValue("name", typeof(string));
			extension = (string)info.GetValue("extension", typeof(string));
    }
		
		public virtual void GetObjectData(SerializationInfo info, StreamingContext ctxt)
		{
			info.AddValue("path", path);
			info.AddValue("name", name);
			info.AddValue("extension", extension);
		}
    #endregion ISerializable 

    #region Properties
    public string Path {
      get {return path;}
      set 
      {
        path = value;
        if (FileChanged != null) FileChanged(this, new FileEventArgs(id, ParamId.Path));
      }
    }

		public string Name
		{
			get {return name;}
			set
      {
        name = value;
        if (FileChanged != null) FileChanged(this, new FileEventArgs(id, ParamId.Name));
      }
		}
    
    public string Extension
		{
			get {return extension;}
			set {
            extension = value;
            if (FileChanged != null) FileChanged(this, new FileEventArgs(id, ParamId.Extension));
      }
		}

    public bool Modified
    {
      get{return this.modified;}
      set{modified = value;}
    }

    public bool ReadOnly
    {
      get{return this.readOnly;}
      set{readOnly = value;}
    }

    public bool NeverBeenSaved
    {
      get{return this.neverBeenSaved;}
      set{neverBeenSaved = value;}
    }

    /// <summary>
    /// Joins the parts with exactly one backslash and one dot. For example, path "C:\docs", name
    /// "a" and extension "txt" or ".txt" both give C:\docs\a.txt.
    /// </summary>
    public string FileName
		{
			get 
      {
        string FileName;
        if(path.EndsWith(@"\"))
          FileName = path + name;
        else
          FileName = path + @"\" + name;

        if(extension.StartsWith("."))
          FileName += extension;
        else
          FileName = FileName + "." + extension;
        return FileName;
      }
			set 
			{
        // Splits a full name back into the three fields. For example, C:\docs\a.txt gives
        // extension txt, name a and path C:\docs with no trailing backslash. Only one FileName
        // event is raised, not one per field.
        extension = System.IO.Path.GetExtension(value).Replace(".", "");
        name = System.IO.Path.GetFileNameWithoutExtension(value);
        path = System.IO.Path.GetDirectoryName(value);
        if (FileChanged != null) FileChanged(this, new FileEventArgs(id, ParamId.FileName));
			}
		}
		
    /// <summary>
    /// Get the File Id in the LVFileManager
    /// </summary>
    public virtual int Id 
		{
			get {return id;}
			set {id = value;}
		}

		public object this[int aIndex] {get{return members[(ParamId)aIndex];}}
    #endregion Properties

    public void Save()
    {
      // FileMode.Create overwrites any existing file at the path that FileName builds.
      Stream stream = File.Open(this.FileName, FileMode.Create);
		  BinaryFormatter bFormatter = new BinaryFormatter();
		  bFormatter.Serialize(stream, this);
		  stream.Close();
      modified = false;
      neverBeenSaved = false;
    }

    public void SaveExt()
    {
      modified = false;
    }
    
    public void SaveAs(string aFileName)
    {
      Stream stream = File.Open(aFileName, FileMode.Create);
		  BinaryFormatter bFormatter = new BinaryFormatter();
		  bFormatter.Serialize(stream, this);
		  stream.Close();
      // The object is serialized before the new name is applied, so the stored fields hold the
      // previous location; Open replaces them with the real path on load. The FileName setter
      // raises FileChanged, which sets modified, so it must run before the reset below.
      this.FileName = aFileName;
      modified = false;
      neverBeenSaved = false;
    }
    
    public void SaveAsExt(string aFileName)
    {
      // The FileName setter marks the file modified through OnFileChanged, so the flags are reset
      // after it.
      this.FileName = aFileName;
      modified = false;
      this.NeverBeenSaved = false;
    }

    public static LVFile Open(string aFileName)
    {
      LVFile LVRetFile;
      Stream stream = null;
		  BinaryFormatter bFormatter = new BinaryFormatter();
      bFormatter.Binder = new LVFileBinder();
		  
      try
      {
        // Opening read-write first separates a writable file from one the user may only read.
        stream = File.Open(aFileName, FileMode.Open, FileAccess.ReadWrite);
		    LVRetFile = (LVFile)bFormatter.Deserialize(stream);
      }
      catch(UnauthorizedAccessException)
      {
        if(stream != null)
          stream.Close();
        
        try
        {
          // Retries for reading only and flags the file ReadOnly. Any failure here, as in the
          // outer catch, returns null instead of throwing.
          stream = File.OpenRead(aFileName);
		      LVRetFile = (LVFile)bFormatter.Deserialize(stream);
          LVRetFile.ReadOnly = true;          
        }
        catch
        {
          if(stream != null)
            stream.Close();
          return null;
        }
      }
      catch
      {
        if(stream != null)
          stream.Close();
        return null;
      }
      
		  stream.Close();
      LVRetFile.NeverBeenSaved = false;
      // Replaces the location stored in the file with the place it was actually opened from. The
      // handler is attached only after this, so the assignment does not mark the file modified.
      LVRetFile.FileName = aFileName;
      LVRetFile.FileChanged += new FileEventHandler(LVRetFile.OnFileChanged);
      LVRetFile.modified = false;
      return LVRetFile;
    }

    public static LVFile OpenExt(string aFileName)
    {
      // Creates an empty base LVFile without touching the disk; the caller reads the content
      // itself.
      LVFile LVRetFile = new LVFile();
      LVRetFile.NeverBeenSaved = false;
      // This setter raises FileChanged, so modified is cleared afterwards.
      LVRetFile.FileName = aFileName;
      LVRetFile.FileChanged += new FileEventHandler(LVRetFile.OnFileChanged);
      LVRetFile.modified = false;
      return LVRetFile;
    }

    public void Close() 
    {
      // The manager's handler ignores Id -1.
      if (FileDeleted != null) this.FileDeleted(this, new FileEventArgs(this.id, ParamId.None));
    }
    
		public static LVFile OpenOldFile(string aFileName)
		{
			// The base type knows no older or foreign formats. LVFileManager calls these static
			// methods by name through reflection.
			ShowUnknownFileFormat();
			return null;
		}
		
		public static LVFile ImportFile(string aFileName)
		{
			ShowUnknownFileFormat();
			return null;
		}
		
		public static void ExportFile(LVFile aFile, string aFileName)
		{
			ShowUnknownFileFormat();
		}

    /// <summary>
    /// Lets Open build only LVFile types, so a file cannot make it build objects of any other type
    /// </summary>
    private class LVFileBinder : SerializationBinder
    {
      /// <summary>
      /// The formatter calls this to resolve each type it reads. Anything that cannot be found, or
      /// is not LVFile or a subclass, throws, and Open's catch turns that into a null result.
      /// </summary>
      public override Type BindToType(string assemblyName, string typeName)
      {
        Type type = Type.GetType(typeName + ", " + assemblyName);
        if(type == null || !typeof(LVFile).IsAssignableFrom(type))
          throw new SerializationException(typeName);
        return type;
      }
    }

    #region Events
    public event FileEventHandler FileChanged;    
    public event FileEventHandler FileDeleted;
    
    protected virtual void OnFileChanged(object sender, FileEventArgs e)
    {
      this.modified = true;
    }

    // Method to raise the event
    // __Attention__		Method necessary to raise base class traps for the base class events
    protected void SendFileChanged(object sender, FileEventArgs e)
    {
      if (FileChanged != null) FileChanged(sender, e);
    }

    #region Dialog Boxes

    protected static bool ShowUnknownFileFormat()
		{
			MessageBox.Show(LVLanguage.GetText("LKEY_22",Assembly.GetExecutingAssembly()),
							LVLanguage.GetText("LKEY_21",Assembly.GetExecutingAssembly()));
			return true;
		}

		protected static bool ShowObsoleteFileFormat()
		{
			// Returns true only when the user answers Yes.
			if(MessageBox.Show(LVLanguage.GetText("LKEY_24",Assembly.GetExecutingAssembly()), LVLanguage.GetText("LKEY_23",Assembly.GetExecutingAssembly()), 
				MessageBoxButtons.YesNo) == DialogResult.Yes)
				return true;
			else
				return false;		
    }
    #endregion Dialog Boxes
    #endregion Events
  }
}
