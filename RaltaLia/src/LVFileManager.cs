/*
 * Keeps the open LVFile documents in a list whose index is each file's Id, tracks which one is
 * current, and keeps a most-recently-used list of paths. New, Open, OpenObselete and Import all
 * add a file the same way: store it, give it its index as Id, subscribe to its FileChanged and
 * FileDeleted events, make it current and raise NewFileOpened. Closing leaves a null in the file's
 * slot so the Ids of the other files stay valid, and the file events are turned into the manager's
 * own events. The MRU paths live in mruList and are copied into the fixed-size RecentFileSettings
 * by RefreshMRUList, which also drops paths whose files no longer exist.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using RaltaLia.Localization;

namespace RaltaLia
{
	/// <summary>
	/// This class helps the software developper to easily handle files of his application type.
	/// This class has the capacity to handle only files that derive from
	/// the LVFile class. Files from this type can be serialized and deserialized.
	/// </summary>
	public class LVFileManager
	{
		#region Class Members
    /// <summary>
    /// Slots of closed files hold null and are never reused. files.Count therefore counts every
    /// file ever added, while nbOpenedFiles counts only the open ones.
    /// </summary>
    protected ArrayList    files;
    /// <summary>
    /// -1 means there is no current file.
    /// </summary>
    protected int					currentId = -1;
    protected int					documentNumber = 0;
    protected RecentFileSettings	mru;
    protected bool				mruEnabled;
    protected string				defaultExt = "";
    protected int					nbOpenedFiles = 0;
    protected bool        externSerialize = false;
    private ArrayList     mruList;
    private string        persistName;

		#endregion Class Members

		#region Constructory			
		public LVFileManager():this(0, String.Empty)
		{
			// Runs after the chained constructor has set it to true.
			mruEnabled = false;
		}

    public LVFileManager(int aNbRecentFiles, string aRecentFilesPersistName)
		{
      files         = new ArrayList();
			mru						= new RecentFileSettings(aNbRecentFiles);
      mruList       = new ArrayList(aNbRecentFiles + 1);
      persistName   = aRecentFilesPersistName;
			mruEnabled    = true;
		}
		#endregion Constructory

    #region Properties
    public LVFile CurrentFile
    {
      get
      {
        // Returns null when there is no current file and also when the current slot has been
        // closed.
        if(currentId < files.Count && currentId != -1)
          return (LVFile)files[currentId];
        else
          return null;
      }
    }

    public int NumberOfRecentFiles{get{return mru.Count;}}

		public int CurrentID
		{
			get {return currentId;}
			set {
            // CurrentFileChanged is raised only when the value actually changes.
            if(currentId != value)
            {
              currentId = value;
              if (CurrentFileChanged != null) 
                CurrentFileChanged(this, new FileEventArgs(currentId, LVFile.ParamId.None));
            }
      }
		}

    public int NumberOfFiles
		{
			get {return files.Count;}
		}

    public int NumberOfOpenedFiles
    {
      get{return nbOpenedFiles;}
    }

    public string NewFileName
		{
			// Each read uses up a number. For example, an entry assembly named App gives App1,
			// then App2.
			get { return Assembly.GetEntryAssembly().GetName().Name + this.GetNextDocNumber().ToString();}
		}

    public string NewFileDefaultExt
		{
			get {return defaultExt;}
			set {this.defaultExt = value;}
		}

    /// <summary>
    /// Counts open files, so it is true even when files still holds closed slots.
    /// </summary>
    public bool Empty {get{return (nbOpenedFiles == 0);}}
    #endregion Properties

		public int New(LVFile aFile)
		{
      // ArrayList.Add returns the new index, which becomes both the file's Id and the return
      // value.
      int lRetErr = files.Add(aFile);
      ((LVFile)files[lRetErr]).Id = lRetErr;
      ((LVFile)files[lRetErr]).FileChanged += new FileEventHandler(LVFileManager_FileChanged);
      ((LVFile)files[lRetErr]).FileDeleted += new FileEventHandler(LVFileManager_FileDeleted);
      // Setting CurrentID raises CurrentFileChanged before NewFileOpened is raised.
      this.CurrentID = lRetErr;
      nbOpenedFiles++;
      if(lRetErr >= 0 && NewFileOpened != null) 
        NewFileOpened(this, new FileEventArgs(lRetErr, LVFile.ParamId.None));
      
      return lRetErr;
		}
		
		public int Open(String aPath)
		{
      int lRetErr = -1;
			LVFile lLVFile;
      
      // With ExternSerialize the file is only named here, and its content is left to the caller.
      if(externSerialize)
        lLVFile = LVFile.OpenExt(aPath);
      else
			  lLVFile = LVFile.Open(aPath);
			
      // A file that could not be read leaves lRetErr at -1, so nothing is added and no event is
      // raised.
      if(lLVFile != null)
      {
        lRetErr = files.Add(lLVFile);
        ((LVFile)files[lRetErr]).Id = lRetErr;
        ((LVFile)files[lRetErr]).FileChanged += new FileEventHandler(LVFileManager_FileChanged);
        ((LVFile)files[lRetErr]).FileDeleted += new FileEventHandler(LVFileManager_FileDeleted);
        this.CurrentID = lRetErr;
        nbOpenedFiles++;
        this.AddFileToMRUList(aPath);
      }
      if(lRetErr >= 0 && NewFileOpened != null) 
        NewFileOpened(this, new FileEventArgs(lRetErr, LVFile.ParamId.None));
      
      return lRetErr;
		}
		
		public int OpenObselete(String aPath, Type aDefaultType)
		{
			int lRetErr = -1;
			// IsSubclassOf is false for LVFile itself, so only a derived type is tried; any other
			// type returns -1.
			if(aDefaultType.IsSubclassOf(typeof(LVFile)))
			{
        // FlattenHierarchy lets a derived type with no OpenOldFile of its own fall back to the
        // base one, which shows the unknown-format message and returns null.
        MethodInfo lMethInfo = aDefaultType.GetMethod("OpenOldFile", BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy, null, new Type[]{typeof(string)}, null);
        LVFile lLVFile;
        try
        {
          // Any exception from the invoked method counts as a failed open.
          lLVFile = (LVFile)lMethInfo.Invoke(null, new object[]{aPath});
        }
        catch
        {
          lLVFile = null;
        }
        if(lLVFile != null) 
        {
          lRetErr = files.Add(lLVFile);
          ((LVFile)files[lRetErr]).Id = lRetErr;
          ((LVFile)files[lRetErr]).FileChanged += new FileEventHandler(LVFileManager_FileChanged);
          ((LVFile)files[lRetErr]).FileDeleted += new FileEventHandler(LVFileManager_FileDeleted);
          this.CurrentID = lRetErr;
          nbOpenedFiles++;
          this.AddFileToMRUList(aPath);
        }
        if(lRetErr >= 0 && NewFileOpened != null) 
          NewFileOpened(this, new FileEventArgs(lRetErr, LVFile.ParamId.None));
			}
			return lRetErr;
		}
		
		public int Import(String aPath, Type aDefaultType)
		{
			int lRetErr = -1;
			if(aDefaultType.IsSubclassOf(typeof(LVFile)))
			{
				// Unlike OpenObselete, this does not catch an exception thrown by ImportFile.
				LVFile lLVFile = (LVFile)aDefaultType.GetMethod("ImportFile", BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy, null, new Type[]{typeof(string)}, null).Invoke(null, new object[]{aPath});
				if(lLVFile != null)
				{
					lRetErr = files.Add(lLVFile);
          ((LVFile)files[lRetErr]).Id = lRetErr;
          ((LVFile)files[lRetErr]).FileChanged += new FileEventHandler(LVFileManager_FileChanged);
          ((LVFile)files[lRetErr]).FileDeleted += new FileEventHandler(LVFileManager_FileDeleted);
          this.CurrentID = lRetErr;
          nbOpenedFiles++;
          this.AddFileToMRUList(aPath);
				}
        if(lRetErr >= 0 && NewFileOpened != null) 
          NewFileOpened(this, new FileEventArgs(lRetErr, LVFile.ParamId.None));
			}
			return lRetErr;
		}
		
		public void Export(int aID, string aPath, Type aDefaultType)
		{
			if(aDefaultType.IsSubclassOf(typeof(LVFile)))
			{
				aDefaultType.GetMethod("ExportFile", BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy, null, new Type[]{aDefaultType, typeof(string)}, null).Invoke(null, new object[]{files[aID], aPath});
			}
		}

    /// <summary>
    /// Exceptions are written to the console and reported as false.
    /// </summary>
    public static bool IsFileExists(String aFileName, bool fileNotFoundMsg)
    {
      bool ret;

      try
      {
        ret = File.Exists(aFileName);
        if(!ret && fileNotFoundMsg)
          MessageBox.Show(String.Format(LVLanguage.GetText("LKEY_16",Assembly.GetExecutingAssembly()), aFileName),
                          LVLanguage.GetText("LKEY_1",Assembly.GetExecutingAssembly()), MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }
      catch(Exception e)
      {
        Console.WriteLine(e.TargetSite + ": " + e.Message + e.StackTrace);
        ret = false;
      }

      return ret;
    }

    public void Save(int aID)
    {
      // Closed slots and -1 are skipped without error.
      if((aID < files.Count) && (aID != -1) && (files[aID] != null))
          if(externSerialize)
            ((LVFile)files[aID]).SaveExt();
          else
            ((LVFile)files[aID]).Save();
    }

    public void SaveAs(int aID, string aPath)
    {
      if((aID < files.Count) && (aID != -1) && (files[aID] != null))
      {
        if(externSerialize)
          ((LVFile)files[aID]).SaveAsExt(aPath);
        else
          ((LVFile)files[aID]).SaveAs(aPath);
        // The path is added to the MRU list even in extern mode, where nothing was written.
        AddFileToMRUList(aPath);
      }
    }

    public void SaveAll()
    {
      for(int i = 0; i < files.Count; i++)
      {
        if(files[i] != null)
          this.Save(i);
      }
    }
		
		public void Close(int aID)
		{
			if(nbOpenedFiles == 0) return;

      if(aID >= files.Count || aID == -1) return; //null argument

      if(files[aID] == null) return; //file already closed

      LVFile file = (LVFile)files[aID];

      //the line below deletes the reference in the LVFileManager
      //so we can use it for events in Close.
      //We can destroy the reference because in Close
      //the only thing to do is to destroy the object.
      files[aID] = null;  //LVFileManager forget this file
      // The slot is cleared and the count lowered before file.Close raises FileDeleted. The
      // handler below therefore sees this file as gone and, when no files remain, clears the
      // current Id.
      nbOpenedFiles--;
      file.Close();
		}
		
		public void CloseAll()
		{
			for(int i = 0; i < files.Count; i++)
			{
				this.Close(i);
			}
		}

    public void LoadMRUList()
    {
      if(!mruEnabled) return;
      // Entries read back are appended to mruList, and empty ones are skipped.
      mru.Load(new LVXmlSettingsPersistor(persistName));
      //Fill the MRUList from mru
      for(int i = 0; i < mru.Size; i++)
      {
        if((string)mru[i].Value != "")
        {
          this.mruList.Add(mru[i].Value);
        }
      }
      this.RefreshMRUList();
      if(MRUListChanged != null) this.MRUListChanged(this, new EventArgs());
    }

    public void SaveMRUList() 
    {
      if(!mruEnabled) return;
      this.RefreshMRUList();
      mru.Save(new LVXmlSettingsPersistor(persistName));
    }

    public void AddFileToMRUList(string aFileName)
    {
      if(!mruEnabled) return;
      // Removing first keeps each path only once. For example, adding c to [a, b, c] gives [c, a,
      // b].
      this.RemoveFileFromMRUList(aFileName); //remove double entries
        mruList.Insert(0, aFileName);
      this.RefreshMRUList();
      if(MRUListChanged != null) this.MRUListChanged(this, new EventArgs());
    }

    public void RemoveFileFromMRUList(string aFileName)
    {
      for(int i = 0; i < mruList.Count; i++)
      {
        // The comparison is an exact, case-sensitive string match.
        if(mruList[i].Equals(aFileName))
        {  
          mruList.RemoveAt(i);
        }
      }
      this.RefreshMRUList();
      if(MRUListChanged != null) this.MRUListChanged(this, new EventArgs());
    }

    public void RefreshMRUList()
    {
      int i = 0;
      //Renew the mru entries, dropping files that no longer exist and those past the last entry
      while(i < mruList.Count && i < mru.Size)
      {
        if(File.Exists((string)mruList[i]))
          mru[i].Value = mruList[i++];
        else
          mruList.RemoveAt(i);
      }
      mruList.RemoveRange(i, mruList.Count - i);
      // Unused settings slots are blanked so that old paths are not saved.
      while(i < mru.Size)
        mru[i++].Value = "";
      if(MRUListChanged != null) this.MRUListChanged(this, new EventArgs());
    }

		/// <summary>
		/// Returns null outside the range and for a closed slot.
		/// </summary>
		public LVFile this[int aIndex] {get{if(aIndex >= 0 && aIndex < files.Count) return (LVFile)files[aIndex]; else return null;}}
    public LVFile[] Files {get 
                           {
                             ArrayList retFiles = new ArrayList();
                             for(int i = 0; i < files.Count; i++)
                               if(files[i] != null) retFiles.Add(files[i]);
                             // Only open files are returned, so an element's position in the array
                             // can differ from its Id.
                             return (LVFile[])retFiles.ToArray(typeof(LVFile));
                           }}
    public string[] MRUFiles {get{return (string[])mruList.ToArray(typeof(string));}}

    public bool MRUEnabled
    {
      get{return mruEnabled;}
      set{mruEnabled = value;}
    }

    public bool ExternSerialize
    {
      get {return externSerialize;}
      set {externSerialize = value;}
    }

		public int GetNextDocNumber()
		{
			documentNumber++;
			return documentNumber;
		}		
		
    #region Events
    public event FileEventHandler		CurrentFileChanged;
    public event FileEventHandler		CurrentFileDataChanged;
    public event FileEventHandler		AnyFileDataChanged;
    public event FileEventHandler		AnyFileDeleted;
    public event FileEventHandler		NewFileOpened;
    public event EventHandler			MRUListChanged;

    private void LVFileManager_FileChanged(object sender, FileEventArgs e) 
    {
			// A change to the current file raises both current-file events. AnyFileDataChanged is
			// raised for every file.
			if(e.FileId == currentId && CurrentFileDataChanged != null) CurrentFileDataChanged(this, e);
			if(e.FileId == currentId && CurrentFileChanged != null) CurrentFileChanged(this, e);
			if(AnyFileDataChanged != null) AnyFileDataChanged(this, e);
		}
		
    private void LVFileManager_FileDeleted(object sender, FileEventArgs e) 
    {
      // -1 comes from a file that was never added to a manager.
      if(e.FileId == -1) return;
      if(AnyFileDeleted != null) AnyFileDeleted(this, e);
      if(nbOpenedFiles == 0)
      {
			  CurrentID = -1;
        return;
      }
			// When the closed file was current, the open file with the lowest index becomes
			// current, and the setter raises CurrentFileChanged.
			if(this.CurrentID == e.FileId) //current file just closed
			{
				for(int i = 0; i < files.Count; i++)
				{
          if(files[i] != null)
          {
					  this.CurrentID = i;
					  break;
          }
				}
			}
		}
    #endregion Events
	}
}
