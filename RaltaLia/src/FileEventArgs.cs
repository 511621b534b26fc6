/*
 * Event data naming a file id and an LVFile parameter id, with an optional index that stays -1
 * when the two-argument constructor is used; handlers can reassign all three values.
 */
using System;

namespace RaltaLia
{
	public class FileEventArgs : EventArgs
	{

		protected int fileId;
		protected LVFile.ParamId paramId;

		protected int index = -1;
		
		public FileEventArgs(int aFileId, LVFile.ParamId aParamId)
		{
			this.fileId = aFileId;
			this.paramId = aParamId;		
		}

		public FileEventArgs(int aFileId, LVFile.ParamId aParamId, int aIndex)
		{
			this.fileId = aFileId;
			this.paramId = aParamId;
			this.index = aIndex;
		}

		public int FileId
		{
			get{return fileId;}
			set{fileId = value;}
		}
		
		public int Index
		{
			get{return index;}
			set{index = value;}
		}
		
		public LVFile.ParamId ParamId
		{
			get{return paramId;}
			set{paramId = value;}
		}
		
	}
}
