/*
 * Exercises LVFileManager with Doc, a serializable document whose Text field is stored under
 * "text" next to LVFile's own data. The tests cover new, save-as, close and open with the events
 * they raise, the rejection of a file that is not a document, and the recent-file list kept in an
 * XML store between managers. All files get random names in the temp folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using Xunit;

namespace RaltaLia.Tests.Core
{
	[Serializable]
	public class Doc : LVFile
	{
		public string Text = "";
		public Doc() { }
		/// <summary>
		/// Deserialization constructor: the base data is read first, then Text.
		/// </summary>
		protected Doc(SerializationInfo info, StreamingContext ctxt) : base(info, ctxt) { Text = info.GetString("text"); }
		public override void GetObjectData(SerializationInfo info, StreamingContext ctxt)
		{
			base.GetObjectData(info, ctxt);
			info.AddValue("text", Text);
		}
	}

	[Collection("Core")]
	public class FileTests
	{
		private static string Temp(string ext)
		{
			return Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ext);
		}

		[Fact]
		public void NewSaveAsCloseOpenRoundTripsTheDocumentWithItsEvents()
		{
			var m = new LVFileManager();
			var events = new List<string>();
			m.NewFileOpened += (s, e) => events.Add("opened " + e.FileId);
			m.CurrentFileChanged += (s, e) => events.Add("current " + e.FileId);
			m.AnyFileDeleted += (s, e) => events.Add("deleted " + e.FileId);

			string file = Temp(".doc");
			int id = m.New(new Doc { Text = "hello" });
			m.SaveAs(id, file);
			Assert.Equal(Path.GetFileNameWithoutExtension(file), m.CurrentFile.Name);
			Assert.False(m.CurrentFile.NeverBeenSaved);
			m.Close(id);
			Assert.True(m.Empty);
			int id2 = m.Open(file);
			Assert.Equal("hello", ((Doc)m.CurrentFile).Text);
			Assert.False(m.CurrentFile.NeverBeenSaved);
			// Ids are not reused: the reopened document gets 1 even though 0 was closed.
			Assert.Equal(1, id2);
			m.CloseAll();
			Assert.Equal(-1, m.CurrentID);
			// New gives "current 0" then "opened 0". One more "current 0" comes before "deleted 0"
			// and "current -1". Open and CloseAll repeat the pattern for id 1, without the extra
			// current.
			Assert.Equal(new[] { "current 0", "opened 0", "current 0", "deleted 0", "current -1", "current 1", "opened 1", "deleted 1", "current -1" }, events);
		}

		[Fact]
		public void OpeningAFileThatIsNotADocumentGivesMinusOne()
		{
			string file = Temp(".doc");
			File.WriteAllText(file, "not a document");
			Assert.Equal(-1, new LVFileManager().Open(file));
		}

		[Fact]
		public void RecentFilesAreKeptAcrossRunsNewestFirstWithoutVanishedFiles()
		{
			string store = Temp(".xml");
			string a = Temp(".doc"), b = Temp(".doc"), c = Temp(".doc");
			// The list keeps at most 2 files and is stored in the given XML file.
			var m = new LVFileManager(2, store);
			foreach (string f in new[] { a, b, c })
				m.SaveAs(m.New(new Doc()), f);
			// After the three saves the list is c, b, newest first, because a fell off. Saving as
			// a again moves a to the front and pushes b out, which gives a, c.
			m.SaveAs(0, a);
			Assert.Equal(new[] { a, c }, m.MRUFiles);
			m.SaveMRUList();

			var next = new LVFileManager(2, store);
			next.LoadMRUList();
			Assert.Equal(new[] { a, c }, next.MRUFiles);
			Assert.Equal(2, next.NumberOfRecentFiles);

			// On load a file that no longer exists is left out, so only c remains.
			File.Delete(a);
			var third = new LVFileManager(2, store);
			third.LoadMRUList();
			Assert.Equal(new[] { c }, third.MRUFiles);
		}
	}
}
